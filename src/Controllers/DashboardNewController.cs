/*
 * Serves a signed-in user's channel dashboard. Index builds the page model from the channel list,
 * the current channel's portlet layout and, for one user, a campaign-by-region dropdown.
 * LoadOverview returns one channel's summary metrics as JSON for a date range. Metrics pass from
 * LoadOverview to GetClientData, which checks the ASP.NET cache before LoadClientData and LoadAPI
 * call the report web services, and then to ClientViewData, which turns numbers into display
 * strings. Portlet layouts, dropdown lists and audience counts are cached the same way under
 * string keys built from their inputs, for 160 or 200 seconds, and several branches depend on
 * specific user ids.
 */
#region Model References
using Partner.GarreLia.Entity;
using Partner.GarreLia.Models;
using Partner.GarreLia.Models.ViewModel;
using Partner.GarreLia.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Caching;
using System.Web.Mvc;
#endregion

namespace Partner.GarreLia.Controllers
{
    /// <summary>
    /// Only authenticated requests reach the actions. The signed-in user's UserId drives the
    /// branches, cache keys and report requests in this controller.
    /// </summary>
    [Authorize]
    public class DashboardNewController : Controller
    {
        /// <summary>
        /// Shared by Index, GetClientConfiguration and LoadAudienceCount. Each calls GetUserData
        /// again instead of passing the user along, so one request may fetch the user data several
        /// times.
        /// </summary>
        private UserService user = new UserService();

        /// <summary>
        /// Renders the dashboard for channel id, where 0 means no channel was chosen and the first
        /// channel by description is used. A nonzero id that is not in the user's channel list
        /// redirects to the error page.
        /// </summary>
        public ActionResult Index(int id = 0)
        {
            var userData = user.GetUserData();
            var userId = userData.UserId;

            var viewData = new DashboardVM();
            var analyticsService = new AnalyticsService();
            var channels = analyticsService.GetChannel(userData).OrderBy(m => m.ChannelDesc).ToList();

            // User 570 gets four fixed channels appended to whatever the service returned. The
            // list is sorted again afterwards, so these do not stay at the end. If the service
            // already returned one of these ids, the list then holds it twice.
            if (userId == 570)
            {
                channels.Add(new ChannelsModel
                {
                    ChannelId = 4,
                    ChannelDesc = "Display",
                    IsActive = true,
                    DeafultView = false,
                    IconImg = "glyphicon glyphicon-link"
                });
                channels.Add(new ChannelsModel
                {
                    ChannelId = 1,
                    ChannelDesc = "Retargeting",
                    IsActive = true,
                    DeafultView = false,
                    IconImg = "glyphicon glyphicon-screenshot"
                });
                channels.Add(new ChannelsModel
                {
                    ChannelId = 3,
                    ChannelDesc = "Site Under",
                    IsActive = true,
                    DeafultView = false,
                    IconImg = "glyphicon glyphicon-fullscreen"
                });
                channels.Add(new ChannelsModel
                {
                    ChannelId = 5,
                    ChannelDesc = "Branding",
                    IsActive = true,
                    DeafultView = false,
                    IconImg = "glyphicon glyphicon-record"
                });

            }

            // Sorting by description sets the order of the channels and also which channel id 0
            // resolves to. Example for user 570 with no service channels: Branding, Display,
            // Retargeting, Site Under, so the default channel is 5.
            viewData.ChannelList = channels.OrderBy(m => m.ChannelDesc).ToList();

            // Count() < 1 means the id is absent. Checking here lets the CurrentId expression
            // below rely on any nonzero id being present.
            if (id != 0 && viewData.ChannelList.Where(m => m.ChannelId == id).Count() < 1)
            {
                return RedirectToAction("PageNotFound", "Error");
            }

            // With id 0 the first channel in the sorted list is chosen, or 0 if the list is empty.
            // With a nonzero id the check above has already confirmed it is in the list, so the
            // nested lookup yields id itself.
            viewData.CurrentId = id == 0 ? viewData.ChannelList.Select(m => m.ChannelId).FirstOrDefault() : viewData.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault() == 0 ? viewData.ChannelList.Where(m => m.IsActive == true).Select(m => m.ChannelId).FirstOrDefault() : viewData.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault();
            // The layout is loaded for the resolved channel, not the raw id, so a request with id
            // 0 still gets the default channel's portlets.
            viewData.PortletList = GetClientConfiguration(viewData.CurrentId);

            // These lists use the raw id string, so with id 0 they are requested and cached under
            // channel "0" rather than the resolved channel. Both dates are the current UTC
            // instant, and only their day reaches the cache key.
            var regionList = GetList("RegionCode", userId, DateTime.UtcNow, DateTime.UtcNow, id.ToString());
            var campaignList = GetList("ProgramCode", userId, DateTime.UtcNow, DateTime.UtcNow, id.ToString());


            List<DropDownModel> map = new List<DropDownModel>();
            // Only user 1059 gets the combined dropdown, with one entry per campaign and region
            // pair, campaign outer and region inner. With campaigns A and B and regions X and Y
            // the entries are A-X, A-Y, B-X and B-Y, and A and X become the preselected Campaign
            // and Region. If either list is empty the map stays empty and Region and Campaign are
            // not assigned.
            if (userId == 1059)
            {

                // Counts how many pairs have been taken as the default. It stops at 1, so only the
                // first pair is used.
                int iCtrl = 0;
                viewData.HasCampDropdown = true;
                foreach (var campaign in campaignList)
                {
                    foreach (var region in regionList)
                    {
                        // The key joins the two codes with "-" and the label joins the two display
                        // values with " - ".
                        map.Add(new DropDownModel
                        {
                            Value = string.Format("{0} - {1}", campaign.Value, region.Value),
                            Key = string.Format("{0}-{1}", campaign.Key, region.Key)
                        });
                        if (iCtrl < 1)
                        {
                            viewData.Region = region.Key;
                            viewData.Campaign = campaign.Key;
                            iCtrl++;
                        }
                    }
                }
            }
            else
            {
                viewData.Region = "";
                viewData.Campaign = "";
                viewData.HasCampDropdown = false;
            }
            // Users other than 1059 get an empty list here, together with HasCampDropdown false.
            viewData.CampaignList = map;
            // HasMap is true when the layout contains portlet 9. PortletList is never null because
            // LoadClientConfig returns an empty list on failure.
            viewData.HasMap = viewData.PortletList.Where(m => m.PortletId == 9).Count() > 0;
            viewData.UserId = userId;
            return View(viewData);
        }

        /// <summary>
        /// Returns the formatted summary for channel cId as JSON and allows GET. Dates are parsed
        /// as en-US month/day/year strings, and an empty date means yesterday in server local time.
        /// reg and camp narrow the report to a region code and a program code.
        /// </summary>
        public ActionResult LoadOverview(int cId, string pId = "", string sDate = "", string eDate = "", string period = "", string reg = "", string camp = "")
        {
            var userData = user.GetUserData();
            var userId = userData.UserId;
            var viewData = new MetricModelVW();
            // DateTime.Parse throws FormatException for a non-empty string that is not a valid
            // en-US date. A malformed sDate or eDate therefore fails the request instead of
            // falling back to yesterday.
            var startDate = sDate == "" ? DateTime.Now.AddDays(-1) : DateTime.Parse(sDate, new System.Globalization.CultureInfo("en-US", false));
            var endDate = eDate == "" ? DateTime.Now.AddDays(-1) : DateTime.Parse(eDate, new System.Globalization.CultureInfo("en-US", false));

            if (userId == 570)
            {
                // User 570 reads other accounts' data depending on the channel: cId 1 uses user 3,
                // cId 2 uses user 601, and any other cId uses user 828. The swapped id goes into
                // the request and its cache key.
                userId = cId == 1 ? 3 : cId == 2 ? 601 : 828;
            }

            var viewList = GetClientData(cId, userId, startDate, endDate, reg, camp);
            var isMonth = false;

            // A null result means no rows or a failed call. When the caller did not fix a period,
            // the range is widened to the whole calendar month of startDate, and the given endDate
            // is discarded. sDate 03/15 gives 03/01 to 03/31, and any February date gives the
            // first to the last day of February.
            if (viewList == null && period == "")
            {
                startDate = new DateTime(startDate.Year, startDate.Month, 1);
                endDate = startDate.AddMonths(1).AddDays(-1);
                viewList = GetClientData(cId, userId, startDate, endDate, reg, camp);
                // isMonth is set even when the month-wide call also returns null, so the client
                // can receive PeriodType CurrentMonth alongside NA values.
                isMonth = true;
            }

            // ClientViewData handles null itself, so no check is needed here, and the instance
            // created above is replaced.
            viewData = ClientViewData(viewList);
            viewData.PeriodType = isMonth ? "CurrentMonth" : "";

            return Json(viewData, JsonRequestBehavior.AllowGet);
        }

        #region Private Methods

        /// <summary>
        /// Cached fetch of one channel's aggregated metrics. The key joins channel, user, both
        /// dates as MMddyyyy, region and campaign, so the time of day on the dates does not split
        /// the cache. Only non-null results are cached, for 160 seconds absolute, so a range with
        /// no data is requested from the service again on every call.
        /// </summary>
        private MetricModel GetClientData(int channelId, int userId, DateTime startDate, DateTime endDate, string regionCode, string campaignCode)
        {
            string cKey = string.Format("MetricModel_{0}{1}{2}{3}{4}{5}", channelId.ToString(), userId.ToString(), startDate.ToString("MMddyyyy"), endDate.ToString("MMddyyyy"), regionCode, campaignCode);

            MetricModel metricData = new MetricModel();

            if (HttpContext.Cache.Get(cKey) == null)
            {
                // Region and campaign become optional query parameters, escaped for URL use, and
                // each is appended only when non-empty. Example: region EU with no campaign gives
                // "&regionCode=EU", which follows the user id in the report URL.
                var regCode = regionCode != "" ? "&regionCode=" + Uri.EscapeDataString(regionCode) : "";
                var campCode = campaignCode != "" ? "&programCode=" + Uri.EscapeDataString(campaignCode) : "";
                var retVal = regCode + campCode;

                metricData = LoadClientData(channelId, userId, startDate, endDate, retVal);

                if (metricData != null)
                    HttpContext.Cache.Add(cKey, metricData, null, DateTime.UtcNow.AddSeconds(160), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            }
            else
            {
                metricData = (MetricModel)HttpContext.Cache.Get(cKey);
            }
            return metricData;
        }

        /// <summary>
        /// Converts numbers to display strings, using invariant culture where a format is given.
        /// "#,0" groups thousands and drops decimals, so 1234567 becomes "1,234,567". "0.##" keeps
        /// up to two decimals, so 3.456 becomes "3.46" and 5 becomes "5", and the rate fields get "
        /// %" appended. CR, FC and SaleCommission use plain ToString in the current culture. A null
        /// model gives NA in the fields set below.
        /// </summary>
        private MetricModelVW ClientViewData(MetricModel data)
        {
            MetricModelVW retVal = new MetricModelVW();

            if (data != null)
            {
                retVal.Basket = data.Basket.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
                retVal.Checkout = data.Checkout.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
                retVal.Click = data.Click.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
                retVal.ClickSale = data.ClickSale.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
                retVal.CR = data.CR.ToString();
                retVal.CTR = data.CTR.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " %";
                retVal.FC = data.FC.ToString();
                retVal.Impression = data.Impression.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
                retVal.PostClick = data.PostClick.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " %";
                retVal.PostView = data.PostView.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " %";
                retVal.Product = data.Product.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
                retVal.Sale = data.Sale.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
                retVal.SaleCommission = data.SaleCommission.ToString();
                // The symbol from GetCurrencySymbol mostly ends in a space, and another space is
                // added here. An unlisted code with value 1234.5 therefore renders as "$
                // 1,234.5", with two spaces.
                retVal.ValueOrder = GetCurrencySymbol(data.CurrencyCode) + " " + data.ValueOrder.ToString("#,0.##", System.Globalization.CultureInfo.InvariantCulture);
                retVal.ViewSale = data.ViewSale.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
                retVal.Audience = data.Audience.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
            }
            else
            {
                retVal.Basket = "NA";
                retVal.Checkout = "NA";
                retVal.Click = "NA";
                retVal.ClickSale = "NA";
                retVal.CR = "NA";
                retVal.CTR = "NA";
                retVal.FC = "NA";
                retVal.Impression = "NA";
                retVal.PostClick = "NA";
                retVal.PostView = "NA";
                retVal.Product = "NA";
                retVal.Sale = "NA";
                retVal.SaleCommission = "NA";
                retVal.ValueOrder = "NA";
                retVal.ViewSale = "NA";
            }

            return retVal;
        }

        /// <summary>
        /// Maps an ISO currency code to a display symbol. Most entries are HTML character
        /// references that are decoded before returning, so callers get plain characters rather
        /// than markup. Any code not listed, including null, falls to the default "$ ". Most
        /// entries end with one space, and a few do not.
        /// </summary>
        private string GetCurrencySymbol(string currency)
        {
            string currencySymbol = string.Empty;
            switch (currency)
            {
                case "AED":
                    currencySymbol = "&#x62f; ";
                    break;
                case "AUD":
                    currencySymbol = "A$ ";
                    break;
                case "BRL":
                    currencySymbol = "R$ ";
                    break;
                case "CHF":
                    currencySymbol = "CHF ";
                    break;
                case "CNY":
                    currencySymbol = "&#xa5; ";
                    break;
                case "CZK":
                    currencySymbol = "&#x4b; ";
                    break;
                case "DKK":
                    currencySymbol = "kr ";
                    break;
                case "EUR":
                    currencySymbol = "&euro; ";
                    break;
                case "GBP":
                    currencySymbol = "&#163; ";
                    break;
                case "IDR":
                    currencySymbol = "&#8360; ";
                    break;
                case "INR":
                    currencySymbol = "&#8377; ";
                    break;
                case "IRR":
                    currencySymbol = "&#65020;";
                    break;
                case "KRW":
                    currencySymbol = "&#x20a9;";
                    break;
                case "LBP":
                    currencySymbol = "&#xa3; ";
                    break;
                case "MAD":
                    currencySymbol = "&#x62f; ";
                    break;
                case "MYR":
                    currencySymbol = "MR ";
                    break;
                case "NGN":
                    currencySymbol = "&#x20a6; ";
                    break;
                case "NOK":
                    currencySymbol = "kr ";
                    break;
                case "PEN":
                    currencySymbol = "S/. ";
                    break;
                case "PHP":
                    currencySymbol = "&#8369; ";
                    break;
                case "PLN":
                    currencySymbol = "&#x142; ";
                    break;
                case "RUB":
                    currencySymbol = "&#8381; ";
                    break;
                case "SAR":
                    currencySymbol = "&#xfdfc; ";
                    break;
                case "SEK":
                    currencySymbol = "kr ";
                    break;
                case "THB":
                    currencySymbol = "&#3647; ";
                    break;
                case "TRY":
                    currencySymbol = "&#8356; ";
                    break;
                case "VEF":
                    currencySymbol = "Bs ";
                    break;
                case "VND":
                    currencySymbol = "&#8363; ";
                    break;
                case "ZAR":
                    currencySymbol = "R ";
                    break;

                default:
                    currencySymbol = "$ ";
                    break;
            }

            // Entries written as plain text, such as "kr ", pass through the decoding unchanged.
            return HttpUtility.HtmlDecode(currencySymbol);
        }

        /// <summary>
        /// Cached portlet layout for channel cId and the signed-in user, held 160 seconds.
        /// LoadClientConfig returns an empty list rather than null on failure, so a failed or empty
        /// load is also cached, and the page shows no portlets until that entry expires.
        /// </summary>
        private List<PortletModel> GetClientConfiguration(int cId)
        {
            var userId = user.GetUserData().UserId;
            var cKey = string.Format("ClientConfig_{0}{1}", cId.ToString(), userId.ToString());

            List<PortletModel> configData = new List<PortletModel>();

            if (HttpContext.Cache.Get(cKey) == null)
            {
                configData = LoadClientConfig(cId, userId);

                if (configData != null)
                    HttpContext.Cache.Add(cKey, configData, null, DateTime.UtcNow.AddSeconds(160), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            }
            else
            {
                configData = (List<PortletModel>)HttpContext.Cache.Get(cKey);
            }

            return configData;
        }

        #endregion

        #region API/Database
        /// <summary>
        /// Forwards to LoadAPI with the arguments reordered and the extra query string passed
        /// through.
        /// </summary>
        private MetricModel LoadClientData(int channelId, int userId, DateTime startDate, DateTime endDate, string param)
        {
            return LoadAPI(startDate, endDate, userId, channelId, param);
        }

        /// <summary>
        /// Performs a blocking GET against the report endpoint for the channel, and one for the
        /// range's sales, and aggregates all returned rows into a single model. A range with no
        /// rows or a failed call gives null.
        /// </summary>
        private MetricModel LoadAPI(DateTime startDate, DateTime endDate, int userId, int channelId, string param)
        {
            // Stays null when the report call does not succeed, so GetClientData skips caching and
            // LoadOverview may widen the range.
            MetricModel metric = null;

            // For users 13060 and 13253 the start date is raised to a fixed lower bound, so
            // earlier requests report from that bound. The bound applies to both the report and
            // sales requests, but not to the cache key, which the caller builds beforehand.
            if (userId == 13060 || userId == 13253)
            {
                startDate = (startDate > new DateTime(2017, 11, 1)) ? startDate : new DateTime(2017, 11, 1);
            }

            try
            {
                string req = string.Empty;
                // Only channels 1 to 5 have an endpoint. Any other id leaves req empty, and new
                // Uri throws, so null comes back as for a failed call.
                switch (channelId)
                {
                    case 1:
                        req = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterDataApi"] + "/api/report/getClientData?fromDate={0}&toDate={1}&grouping=1&userid={2}{3}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"), userId, param);
                        break;
                    case 2:
                        req = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetProspectivReport?fromDate={0}&toDate={1}&grouping=1&userid={2}{3}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"), userId, param);
                        break;
                    case 3:
                        req = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetPoPReport?fromDate={0}&toDate={1}&grouping=1&userid={2}{3}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"), userId, param);
                        break;
                    case 4:
                        req = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetDisplayReport?fromDate={0}&toDate={1}&grouping=1&userid={2}{3}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"), userId, param);
                        break;
                    case 5:
                        req = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetBrandingReport?fromDate={0}&toDate={1}&grouping=1&userid={2}{3}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"), userId, param);
                        break;

                }
                HttpClient client = new HttpClient();
                client.BaseAddress = new Uri(req);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
                // Both service calls block on .Result. A timeout, a transport error or a body that
                // fails to parse throws, and the catch at the end turns it into null.
                HttpResponseMessage response = client.GetAsync(string.Empty).Result;
                if (response.IsSuccessStatusCode)
                {
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
                    // The body is read into report rows in the XML format requested by the Accept
                    // header. Null numeric fields count as 0 in every sum below.
                    var rows = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                    // A range with no rows has no data, so null lets the caller widen it.
                    if (!rows.Any())
                    {
                        return null;
                    }
                    metric = new MetricModel();
                    decimal totalValue = 0;
                    // The order values of the range's sales give the value per order.
                    HttpClient salesClient = new HttpClient();
                    salesClient.BaseAddress = new Uri(string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetSalesData?userid={0}&fromDate={1}&toDate={2}", userId, startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy")));
                    HttpResponseMessage salesResponse = salesClient.GetAsync(string.Empty).Result;
                    if (salesResponse.IsSuccessStatusCode)
                    {
                        // If the sales call fails, totalValue stays 0 and ValueOrder comes out 0,
                        // and the request still succeeds.
                        totalValue = salesResponse.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.Sum(x => x.OrderValue ?? 0);
                    }
                    // The first row's currency is used for the whole range. If it is null,
                    // GetCurrencySymbol falls back to "$ ".
                    string currencyCode = rows.Select(x => x.CommissionCurrency).FirstOrDefault();

                    // Users 12991, 12988 and 2680 get clicks derived from a daily CTR table
                    // instead of reported clicks. The figure is the CTR of startDate's day,
                    // matched by day/month/year text, times total impressions divided by 100,
                    // truncated to int. Example: CTR 2.5 with 10000 impressions gives 250 clicks.
                    // Only startDate's day is used, even for a longer range, and this branch
                    // replaces the metric object created above.
                    if (userId == 12991 || userId == 12988 || userId == 2680)
                    {
                        var analyticsService = new AnalyticsService();
                        var dailyCtr = analyticsService.GetIxvonexExcelData(startDate.ToString("MM"), startDate.ToString("yyyy"));

                        metric = new MetricModel
                        {
                            Click = (int)(dailyCtr.Where(m => m.date.ToString("dd/MM/yyyy") == startDate.ToString("dd/MM/yyyy")).Select(m => m.ctr_daily).FirstOrDefault() * rows.Sum(x => x.Impression ?? 0) / 100),
                            Impression = rows.Sum(x => x.Impression ?? 0),
                            PostClick = rows.Sum(x => x.TotalClicks ?? 0) != 0 ? (decimal)rows.Sum(x => x.PostClickSales ?? 0) / rows.Sum(x => x.TotalClicks ?? 0) * 100 : 0,
                            PostView = rows.Sum(x => x.Impression ?? 0) != 0 ? (decimal)rows.Sum(x => x.PostViewSale ?? 0) / rows.Sum(x => x.Impression ?? 0) * 100 : 0,
                            Sale = rows.Sum(x => x.TotalSales ?? 0),
                            Cost = rows.Sum(x => x.CommissionValue ?? 0),
                            ValueOrder = rows.Sum(x => x.TotalSales ?? 0) != 0 ? totalValue / rows.Sum(x => x.TotalSales ?? 0) : 0,
                            CR = rows.Sum(x => x.TotalClicks ?? 0) == 0 ? 0 : (decimal)rows.Sum(x => x.TotalSales ?? 0) / rows.Sum(x => x.TotalClicks ?? 0) * 100,
                            CTR = rows.Sum(x => x.Impression ?? 0) == 0 ? 0 : (decimal)rows.Sum(x => x.TotalClicks ?? 0) / rows.Sum(x => x.Impression ?? 0) * 100,
                            CurrencyCode = currencyCode
                        };
                    }
                    else if (userId == 13060 || userId == 13253)
                    {
                        // Users 13060 and 13253 compute the same fields as the default branch
                        // below. Their handling differs only in the start-date bound applied
                        // earlier.
                        metric.Click = rows.Sum(x => x.TotalClicks ?? 0);
                        metric.Impression = rows.Sum(x => x.Impression ?? 0);
                        metric.PostClick = rows.Sum(x => x.TotalClicks ?? 0) != 0 ? (decimal)rows.Sum(x => x.PostClickSales ?? 0) / rows.Sum(x => x.TotalClicks ?? 0) * 100 : 0;
                        metric.PostView = rows.Sum(x => x.Impression ?? 0) != 0 ? (decimal)rows.Sum(x => x.PostViewSale ?? 0) / rows.Sum(x => x.Impression ?? 0) * 100 : 0;
                        metric.Sale = userId == 13220 ? rows.Sum(x => x.ClientSales ?? 0) : rows.Sum(x => x.TotalSales ?? 0);
                        metric.Cost = rows.Sum(x => x.CommissionValue ?? 0);
                        metric.ValueOrder = rows.Sum(x => x.TotalSales ?? 0) != 0 ? totalValue / rows.Sum(x => x.TotalSales ?? 0) : 0;
                        metric.CR = rows.Sum(x => x.TotalClicks ?? 0) == 0 ? 0 : (decimal)rows.Sum(x => x.TotalSales ?? 0) / rows.Sum(x => x.TotalClicks ?? 0) * 100;
                        metric.CTR = rows.Sum(x => x.Impression ?? 0) == 0 ? 0 : (decimal)rows.Sum(x => x.TotalClicks ?? 0) / rows.Sum(x => x.Impression ?? 0) * 100;
                        metric.CurrencyCode = currencyCode;
                    }
                    else
                    {
                        metric.Click = rows.Sum(x => x.TotalClicks ?? 0);
                        metric.Impression = rows.Sum(x => x.Impression ?? 0);
                        // The (decimal) cast before dividing avoids integer division: 30
                        // post-click sales over 1000 clicks gives 3 rather than 0. Each rate is a
                        // percentage and is 0 when its denominator sum is 0.
                        metric.PostClick = rows.Sum(x => x.TotalClicks ?? 0) != 0 ? (decimal)rows.Sum(x => x.PostClickSales ?? 0) / rows.Sum(x => x.TotalClicks ?? 0) * 100 : 0;
                        metric.PostView = rows.Sum(x => x.Impression ?? 0) != 0 ? (decimal)rows.Sum(x => x.PostViewSale ?? 0) / rows.Sum(x => x.Impression ?? 0) * 100 : 0;
                        metric.Sale = userId == 13220 ? rows.Sum(x => x.ClientSales ?? 0) : rows.Sum(x => x.TotalSales ?? 0);
                        metric.Cost = rows.Sum(x => x.CommissionValue ?? 0);
                        // ValueOrder is the total order value from the sales endpoint divided by
                        // total sales. Example: 5000 over 40 sales gives 125.
                        metric.ValueOrder = rows.Sum(x => x.TotalSales ?? 0) != 0 ? totalValue / rows.Sum(x => x.TotalSales ?? 0) : 0;
                        metric.CR = rows.Sum(x => x.TotalClicks ?? 0) == 0 ? 0 : (decimal)rows.Sum(x => x.TotalSales ?? 0) / rows.Sum(x => x.TotalClicks ?? 0) * 100;
                        // CTR is clicks over impressions as a percentage. Example: 1000 clicks
                        // over 50000 impressions gives 2.
                        metric.CTR = rows.Sum(x => x.Impression ?? 0) == 0 ? 0 : (decimal)rows.Sum(x => x.TotalClicks ?? 0) / rows.Sum(x => x.Impression ?? 0) * 100;
                        metric.CurrencyCode = currencyCode;
                    }
                    // Audience is set after every branch and is 0 except for user 12349. An
                    // exception while loading it also makes the whole result null.
                    metric.Audience = LoadAudienceCount();
                }
            }
            catch (Exception) { metric = null; }
            return metric;
        }

        /// <summary>
        /// Counts audience members for the signed-in user, not the userId passed to LoadAPI, so for
        /// user 570 it uses the signed-in account. Only user 12349 gets a count: the sum of Home,
        /// Product, Category, Basket and Checkout over yesterday's audience report for the program
        /// named by the user's Display value in lower case. Every other user gets 0.
        /// </summary>
        private int LoadAudienceCount()
        {
            var retVal = 0;

            var userData = user.GetUserData();
            var userId = userData.UserId;
            if (userId == 12349)
            {
                var audienceData = new List<AudienceReportAPI>();
                // A null Display makes ToLower throw, and a null audience list makes the sums
                // below throw. Either exception reaches LoadAPI's catch.
                audienceData = GetAudienceCacheData(DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1), userData.UserId, userData.Display.ToLower());

                var home = audienceData.Sum(x => x.Home);
                var product = audienceData.Sum(x => x.Product);
                var category = audienceData.Sum(x => x.Category);
                var basket = audienceData.Sum(x => x.Basket);
                var checkout = audienceData.Sum(x => x.Checkout);

                retVal = home + product + category + basket + checkout;
            }

            return retVal;
        }

        /// <summary>
        /// Cached wrapper over the audience report, keyed by user, both dates and program name and
        /// held 160 seconds. Only non-null results are cached.
        /// </summary>
        private List<AudienceReportAPI> GetAudienceCacheData(DateTime startDate, DateTime endDate, int uId, string programName)
        {
            var cKey = string.Format("Audience_{0}{1}{2}{3}", uId.ToString(), startDate.ToString("MMddyyy"), endDate.ToString("MMddyyy"), programName);
            var cacheData = new List<AudienceReportAPI>();
            var audienceService = new AudienceService();
            if (HttpContext.Cache.Get(cKey) == null)
            {
                cacheData = audienceService.LoadAudienceReportRaw(uId, startDate, endDate, programName);

                if (cacheData != null)
                    HttpContext.Cache.Add(cKey, cacheData, null, DateTime.UtcNow.AddSeconds(160), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            }
            else
            {
                cacheData = (List<AudienceReportAPI>)HttpContext.Cache.Get(cKey);
            }
            return cacheData;
        }

        /// <summary>
        /// Per-row variant of LoadAPI that returns one MetricModel per report row, sorted by
        /// ReportDate. grp is sent as the grouping parameter instead of the fixed 1. Network, URL
        /// and parsing exceptions reach the caller, and a non-success status gives an empty list.
        /// </summary>
        private List<MetricModel> LoadRangeAPI(DateTime startDate, DateTime endDate, int userId, int grp, int channelId)
        {
            List<MetricModel> resList = new List<MetricModel>();
            if (userId == 13060 || userId == 13253)
            {
                startDate = (startDate > new DateTime(2017, 11, 1)) ? startDate : new DateTime(2017, 11, 1);
            }

            string req = string.Empty;
            switch (channelId)
            {
                case 1:
                    req = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterDataApi"] + "/api/report/getClientData?fromDate={0}&toDate={1}&grouping={2}&userid={3}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"), grp, userId);
                    break;
                case 2:
                    req = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetProspectivReport?fromDate={0}&toDate={1}&grouping={2}&userid={3}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"), grp, userId);
                    break;
                case 3:
                    req = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetPoPReport?fromDate={0}&toDate={1}&grouping={2}&userid={3}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"), grp, userId);
                    break;
                case 4:
                    req = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetDisplayReport?fromDate={0}&toDate={1}&grouping={2}&userid={3}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"), grp, userId);
                    break;
                case 5:
                    req = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetBrandingReport?fromDate={0}&toDate={1}&grouping={2}&userid={3}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"), grp, userId);
                    break;

            }

            HttpClient client = new HttpClient();
            // An unlisted channelId leaves req empty, and new Uri throws UriFormatException, which
            // reaches the caller.
            client.BaseAddress = new Uri(req);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
            HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
                var rows = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                // Users 12991, 12988 and 2680 with grouping 1 get clicks from the daily CTR table,
                // looked up per row date. Clicks are Impression times that day's CTR, divided by
                // 100 and truncated. Example: 20000 impressions at CTR 1.5 give 300 clicks. A null
                // Impression makes the product null, and the int cast then throws.
                if ((userId == 12991 || userId == 12988 || userId == 2680) && grp == 1)
                {
                    var analyticsService = new AnalyticsService();
                    var dailyCtr = analyticsService.GetIxvonexExcelData(rows.Select(x => x.Date));

                    resList = rows.Select(x =>
                    {
                        var percentBase = 100;

                        var metric = new MetricModel
                        {
                            ReportDate = x.Date,
                            RegionCode = x.RegionCode

                        };

                        var ctrDaily = dailyCtr.Where(m => m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.ctr_daily).FirstOrDefault();
                        decimal? imp = x.Impression * ctrDaily;
                        decimal? imp2 = imp / percentBase;
                        metric.Click = (int)imp2;

                        metric.ClickSale = x.PostClickSales ?? 0;
                        metric.ViewSale = x.PostViewSale ?? 0;
                        metric.Impression = x.Impression ?? 0;
                        // For user 12349, Sale is post-view plus post-click sales, and .Value
                        // throws if either is null. Other users get Sales, defaulting to 0.
                        metric.Sale = (userId == 12349) ? (x.PostViewSale.Value + x.PostClickSales.Value) : x.Sales ?? 0;


                        // A null TotalClicks is not equal to 0, so it reaches .Value and throws. A
                        // null Impression does the same in CTR. CR here divides Sales, not the
                        // Sale field set above.
                        metric.CR = (x.TotalClicks == 0) ? 0 : ((decimal)(x.Sales ?? 0) / x.TotalClicks.Value * 100);
                        metric.CTR = (x.Impression == 0) ? 0 : ((decimal)(x.TotalClicks ?? 0) / x.Impression.Value * 100);

                        return metric;
                    }).ToList();
                }
                else
                {

                    resList = rows.Select(x =>
                    {
                        var metric = new MetricModel
                        {
                            ReportDate = x.Date,
                            RegionCode = x.RegionCode
                        };
                        metric.Click = x.TotalClicks ?? 0;
                        metric.ClickSale = x.PostClickSales ?? 0;
                        metric.ViewSale = x.PostViewSale ?? 0;
                        metric.Impression = x.Impression ?? 0;
                        // Sale depends on the user. 12349 sums post-view and post-click sales,
                        // 13220 uses ClientSales, and others use TotalSales. Null counts as 0 in
                        // every case except 12349.
                        metric.Sale = userId == 12349 ? (x.PostViewSale.Value + x.PostClickSales.Value) : userId == 13220 ? x.ClientSales ?? 0 : x.TotalSales ?? 0;
                        metric.CR = (x.TotalClicks == 0) ? 0 : ((decimal)(x.Sales ?? 0) / x.TotalClicks.Value * 100);
                        metric.CTR = (x.Impression == 0) ? 0 : ((decimal)(x.TotalClicks ?? 0) / x.Impression.Value * 100);

                        return metric;
                    }).ToList();
                }
            }
            return resList.OrderBy(x => x.ReportDate).ToList();
        }

        /// <summary>
        /// Fetches the portlet layout for a user and channel and maps each configuration row to a
        /// PortletModel, renaming Row_Num to Row, Col to Width and WidgetId to PortletId. Any
        /// failure is swallowed and leaves an empty list, never null. This includes a null
        /// ChannelId, Row_Num, Col or WidgetId reaching .Value, which discards the whole list.
        /// </summary>
        private List<PortletModel> LoadClientConfig(int channelId, int userId)
        {
            var retVal = new List<PortletModel>();

            try
            {

                string reqOrder = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/master/GetClientConfiguration?UserId={0}&ChannelId={1}", userId, channelId);
                HttpClient client = new HttpClient();
                client.BaseAddress = new Uri(reqOrder);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
                HttpResponseMessage response = client.GetAsync(string.Empty).Result;
                if (response.IsSuccessStatusCode)
                {
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
                    var configList = response.Content.ReadAsAsync<IEnumerable<ClientConfiguration>>().Result.ToList();

                    retVal = configList.Select(m => new PortletModel
                    {
                        ChannelId = m.ChannelId.Value,
                        ConfigId = m.ConfigId,
                        Row = m.Row_Num.Value,
                        Width = m.Col.Value,
                        Position = m.Position,
                        PortletId = m.WidgetId.Value,
                        PortletName = m.WidgetName,
                        Metric1 = m.Metric1,
                        Metric1Name = m.Metric1Name,
                        Metric1Icon = m.Metric1Icon,

                        Metric2 = m.Metric2,
                        Metric2Name = m.Metric2Name,
                        Metric2Icon = m.Metric2Icon,

                        Metric3 = m.Metric3,
                        Metric3Name = m.Metric3Name,
                        Metric3Icon = m.Metric3Icon,

                        Metric4 = m.Metric4,
                        Metric4Name = m.Metric4Name,
                        Metric4Icon = m.Metric4Icon,

                        Metric1Sub = m.Metric1Sub,
                        Metric2Sub = m.Metric2Sub,
                        PortletSubTitle = m.WidgetSubName
                    }).ToList();
                }
            }
            catch (Exception) { }

            return retVal;
        }

        /// <summary>
        /// Cached dropdown options for one grouping, such as region or program codes, held 200
        /// seconds. The key joins user, channel string, grouping and both dates. In Index both
        /// dates are the current day, so the key changes once a day.
        /// </summary>
        private List<DropDownModel> GetList(string grouping, int userId, DateTime startDate, DateTime endDate, string cId)
        {
            List<DropDownModel> retVal = new List<DropDownModel>();

            var cKey = string.Format("DD{0}{1}{2}{3}{4}", userId.ToString(), cId, grouping, startDate.ToString("MMddyyy"), endDate.ToString("MMddyyyy"));
            if (HttpContext.Cache.Get(cKey) == null)
            {
                var analyticsService = new AnalyticsService();
                retVal = analyticsService.GetList(grouping, userId, startDate, endDate, cId);
                HttpContext.Cache.Add(cKey, retVal, null, DateTime.UtcNow.AddSeconds(200), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
            }
            else
            {
                retVal = (List<DropDownModel>)HttpContext.Cache.Get(cKey);
            }

            return retVal;
        }

        #endregion
    }
}
