/*
 * Serves the signed-in partner's dashboard. Index builds the page model: the channel list, the
 * portlet layout for the chosen channel, the period options and the registration-form defaults.
 * The JSON actions then fill each portlet with totals, daily trends, weekday distributions, a
 * conversion curve, a regional map or metric names. Each data action resolves the user id, remaps
 * the shared MIVEVO account per channel, and parses dates as en-US. It fetches through Get*
 * wrappers that keep results in HttpContext.Cache for 160 seconds and call the Load*API methods,
 * which query remote report endpoints and map their rows to MetricModel. SendApplication emails a
 * partner request as HTML and clears the intro popup flag.
 */
using Partner.GarreLia.Entity;
using Partner.GarreLia.Helper;
using Partner.GarreLia.Models;
using Partner.GarreLia.Models.ViewModel;
using Partner.GarreLia.Service;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace Partner.GarreLia.Controllers
{
    /// <summary>
    /// Every action needs an authenticated request, because each one starts from user.GetUserData()
    /// and reads the current user's id and name.
    /// </summary>
    [Authorize]
    public class DashboardController : Controller
    {
        /// <summary>
        /// Substitute user ids for the shared PartnerAccount.MIVEVO login, chosen by channel: VPA
        /// gives MIVEVO_UAE (3), Prospecting gives MIVEVO_Commission (601), and every other channel
        /// gives MIVEVOIndia (828).
        /// </summary>
        private const int MIVEVO_UAE = 3;
        private const int MIVEVO_Commission = 601;
        private const int MIVEVOIndia = 828;

        /// <summary>
        /// One UserService per controller instance, shared by the actions and by
        /// GetClientConfiguration, which reads the current user through it.
        /// </summary>
        private UserService user = new UserService();
        //
        // GET: /Dashboard/

        public ActionResult Index(int id = 0)
        {
            // The raw user id is used here, so the channel list and portlet layout follow the
            // login itself, not the remapped MIVEVO ids the data actions use.
            UserModel userData = user.GetUserData();
            int uid = userData.UserId;

            DashboardVM vw = new DashboardVM();

            AnalyticsService service = new AnalyticsService();
            vw.ChannelList = service.GetChannel(userData);
            // A non-zero id that is not among the user's channels redirects to the error page, so
            // one partner cannot open a channel that is not theirs.
            if (id != 0 && vw.ChannelList.Where(m => m.ChannelId == id).Count() < 1)
            {
                return RedirectToAction("PageNotFound", "Error");
            }

            // With id 0 the first listed channel is current (0 if the list is empty). Otherwise
            // the id is looked up in the list: for an id of 7 that passed the check above, the
            // lookup returns 7. The IsActive branch is taken only when that lookup yields 0.
            vw.CurrentId = id == 0 ? vw.ChannelList.Select(m => m.ChannelId).FirstOrDefault() : vw.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault() == 0 ? vw.ChannelList.Where(m => m.IsActive).Select(m => m.ChannelId).FirstOrDefault() : vw.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault(); 

            // The layout comes from the cache keyed by channel and user, so the portlet actions
            // that follow reuse it for up to 160 seconds.
            vw.PortletList = GetClientConfiguration(vw.CurrentId);
            // HasMap is set when any configured portlet has PortletId 9.
            vw.HasMap = vw.PortletList.Where(m => m.PortletId == 9).Count() > 0;

            vw.PeriodList = DateDropdown();

            // Defaults for the registration form. "$ 100" is written the same way as the
            // GetBudgetList entries ("$ " plus the amount), so it matches one of the options.
            ClientRegistration reg = new ClientRegistration();
            reg.RegionList = service.GetRegionList();
            reg.FrequencyCap = "7";
            reg.Branding = true;
            reg.DailyBudget = "$ 100";
            reg.BudgetList = GetBudgetList();
            reg.FrequencyCapList = service.GetFrequencyCap();
            vw.ClientReg = reg;

            // The instruction popup needs both conditions: the service must report the pop status
            // as set, and the user name must contain "partner_".
            bool showInstruction = user.GetPopStatus(userData.UserId) && userData.UserName.Contains("partner_");
            ViewBag.Partner = showInstruction;

            return View(vw);
        }

        /// <summary>
        /// Clears the current user's pop status and returns the service's boolean result as JSON.
        /// GET is allowed so a plain AJAX call can reach it.
        /// </summary>
        public JsonResult UpdatePopup()
        {
            UserModel userData = user.GetUserData();
            return Json(user.UpdatePopStatus(userData.UserId, false), JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Helper for SendApplication that clears the pop status for a given user id without
        /// returning JSON.
        /// </summary>
        private bool UpdatePopStatus(int userId)
        {
            return user.UpdatePopStatus(userId, false);
        }

        /// <summary>
        /// Builds one HTML fragment from the posted form and uses it for both the client email and
        /// the internal email. Flag arguments count only when they equal the exact string "true".
        /// lp, budget and fc are HTML-encoded before they go into the markup.
        /// </summary>
        public JsonResult SendApplication(string Prosp, string Brand, string rtg, string cType, string budget, string reg, string fc, string lp, string ban, string pay)
        {
            // The local `user` hides the UserService field, so the field is reached as this.user.
            UserModel user = this.user.GetUserData();
            // Only the exact value "now" gives the confirm subject. Any other value, including
            // null, gives the pending one.
            string subject = pay == "now" ? "Confirm Partner Request" : "Pending Partner Request";
            StringBuilder content = new StringBuilder();

            content.AppendFormat("<p>Client Name: {0}</p>", user.Display);
            content.AppendFormat("<p>Client Email: {0}</p>", user.Email);
            content.AppendFormat("<p>Website/Landing Page: {0}</p>", HttpUtility.HtmlEncode(lp));

            content.AppendLine("<div><p>Advertising Goal</p><ul>");
            // Each advertising goal is listed only when its flag is "true". If no flag is set, the
            // list is empty.
            if (Prosp == "true")
            {
                content.AppendLine("<li>Prospecting – Target online users who haven’t seen my business/site (pixel implementation is required)</li>");
            }
            if (Brand == "true")
            {
                content.AppendLine("<li>Branding – Promote my business/brand visibility and increase my site visitors</li>");
            }
            if (rtg == "true")
            {
                content.AppendLine("<li>Retargeting – Convert my existing visitors into buyers (pixel implementation is required)</li>");
            }
            content.AppendLine("</ul></div>");

            // "CPC" and "CPM" each pick a fixed description and bid rate. Any other value falls
            // through to the combination text and "$ 0.05".
            string cTypeString = cType == "CPC" ? "Premium Traffic in CPC  | Anchored Ads" : cType == "CPM" ? " Programmatic Traffic in CPM | Standard Banners" : "Combination Premium and Programmatic CPC";
            string bidRate = cType == "CPC" ? "$ 0.10" : cType == "CPM" ? "$ 0.20" : "$ 0.05";
            content.AppendFormat("<p>Preffered Channel: {0}</p>", cTypeString);
            content.AppendFormat("<p>Bid Rate: {0}</p>", bidRate);
            content.AppendFormat("<p>Daily Budget: {0}</p>", HttpUtility.HtmlEncode(budget));

            content.AppendLine("<div><p>Target Countries</p><ul>");
            // reg is a comma-separated list of region keys, and empty pieces are dropped, so
            // "a,,b" gives two keys. Each key is looked up by Key in the region list and its
            // display Value is listed.
            string[] region = reg.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            AnalyticsService regionService = new AnalyticsService();
            List<DropDownModel> dBregion = regionService.GetRegionList();
            foreach (string regi in region)
            {
                DropDownModel selreg = dBregion.Where(x => x.Key == regi).FirstOrDefault();
                content.AppendFormat("<li>{0}</li>", selreg.Value);
            }
            content.AppendLine("</ul></div>");

            content.AppendFormat("<p>Frequency Cap: {0}</p>", HttpUtility.HtmlEncode(fc));

            // Only the exact value "garreliacreate" selects the text saying the banners will be
            // made for the client. Anything else says the client will send them by email.
            string banCreation = ban == "garreliacreate" ? "GarreLia will create banners for me." : "I will send my banners via email.";
            content.AppendFormat("<p>Banner: {0}</p>", banCreation);

            // The same fragment goes to the client (wrapped in a greeting) and to the internal
            // address (with the subject chosen above). The popup flag is then cleared, and pay is
            // echoed back so the page can branch on it.
            SendClientEmail(content.ToString(), pay, user.Email);
            SendInternalEmail(content.ToString(), subject);
            UpdatePopStatus(user.UserId);
            return Json(pay, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Wraps the request summary in a greeting. The "now" body and the pending body differ only
        /// in the closing paragraph: the pending one adds that traffic starts once payment arrives.
        /// </summary>
        private void SendClientEmail(string content, string pay, string clientEmail)
        {
            SendMail.SendMail email = new SendMail.SendMail();

            StringBuilder body = new StringBuilder();

            if (pay == "now")
            {
                body.AppendFormat("<html><body><p>Dear Partner,</p><p>This is to confirm the receipt of the following campaign request:</p>{0}" +
                                    "<p>We are currently setting-up the campaign. Kindly send your preferred banners/layout. If you prefer garreLia to create your banner, your dedicated Account Manager will send you the mock-up banners for your approval.</p>" +
                                    "<p>Please do not hesitate to email us if you have any concern. You may also add support.contact in your Skype for any urgent inquiry about your account.</p></body></html>", content);
            }
            else
            {
                body.AppendFormat("<html><body><p>Dear Partner,</p><p>This is to confirm the receipt of the following campaign request:</p>{0}" +
                                    "<p>We are currently setting-up the campaign. Kindly send your preferred banners/layout. If you prefer garreLia to create your banner, your dedicated Account Manager will send you the mock-up banners for your approval.</p>" +
                                    "<p>Please take note that your campaign will only start getting traffic upon receipt of your payment. Feel free to email us if you have any concern. You may also add support.contact in your Skype for any urgent inquiry about your account.</p></body></html>", content);
            }

            // MailDetails gets the client's address first, then fixed addresses, a fixed subject,
            // the HTML body and a null last argument.
            email.MailDetails(clientEmail, "publishers@mail.example", "partner@mail.example", "account.manager@mail.example", "Campaign Confirmation", body.ToString(), null);
        }

        /// <summary>
        /// Sends the bare summary, wrapped only in html and body tags, under the subject
        /// SendApplication chose from pay.
        /// </summary>
        private void SendInternalEmail(string content, string subject)
        {
            StringBuilder body = new StringBuilder();
            body.AppendFormat("<html><body>{0}</body></html>", content);
            SendMail.SendMail email = new SendMail.SendMail();

            email.MailDetails("partner@mail.example", "publishers@mail.example", "account.manager@mail.example", "account.manager@mail.example", subject, body.ToString(), null);
        }
        #region Dashboard

        /// <summary>
        /// Returns formatted totals for the overview portlet. pId and the filters arrive with every
        /// portlet request; reg and camp narrow the API query when they are not empty.
        /// </summary>
        public ActionResult LoadOverview(int cId, string pId, string sDate = "", string eDate = "", string period = "", string reg = "", string camp = "")
        {
            UserModel userData = user.GetUserData();
            int uid = userData.UserId;
            // Example: a MIVEVO login viewing Prospecting queries as user 601, and one viewing
            // Pop, Media or Branding queries as 828.
            if (uid == (int)PartnerAccount.MIVEVO)
                uid = cId == (int)ClientChannel.VPA ? MIVEVO_UAE : (cId == (int)ClientChannel.Prospecting ? MIVEVO_Commission : MIVEVOIndia);

            MetricModelVW model = new MetricModelVW();

            // An empty date string means "now". Other strings are parsed with en-US rules, so they
            // read month first.
            DateTime startDate = sDate == "" ? DateTime.Now : DateTime.Parse(sDate, new CultureInfo("en-US", false));
            DateTime endDate = eDate == "" ? DateTime.Now : DateTime.Parse(eDate, new CultureInfo("en-US", false));

            MetricModel data = GetClientData(cId, uid, startDate, endDate, reg, camp);
            bool isCurrMonth = false;
            // The fallback runs only when nothing came back and no named period was chosen. The
            // range then widens to the whole calendar month of the start date: a start on the 17th
            // of a 31-day month becomes the 1st through the 31st, because the end is the 1st plus
            // one month minus one day.
            if (data == null && period == "")
            {
                startDate = new DateTime(startDate.Year, startDate.Month, 1);
                endDate = startDate.AddMonths(1).AddDays(-1);
                data = GetClientData(cId, uid, startDate, endDate, reg, camp);
                isCurrMonth = true;
            }

            model = ClientViewData(data);
            // "CurrentMonth" tells the client that the month fallback replaced the requested
            // range.
            model.PeriodType = isCurrMonth ? "CurrentMonth" : "";

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same fetch and month fallback as LoadOverview, but without reporting the period type.
        /// pId must have an integer after its first underscore, e.g. "x_12" gives config 12;
        /// otherwise the parse throws.
        /// </summary>
        public ActionResult LoadKeyMetric(int cId, string pId, string sDate = "", string eDate = "", string period = "", string reg = "", string camp = "")
        {
            UserModel userData = user.GetUserData();
            int uid = userData.UserId;
            if (uid == (int)PartnerAccount.MIVEVO)
                uid = cId == (int)ClientChannel.VPA ? MIVEVO_UAE : (cId == (int)ClientChannel.Prospecting ? MIVEVO_Commission : MIVEVOIndia);

            int configId = int.Parse(pId.Split('_')[1]);

            PortletModel config = GetClientConfiguration(cId).Where(m => m.ConfigId == configId).FirstOrDefault();

            MetricModelVW model = new MetricModelVW();

            DateTime startDate = sDate == "" ? DateTime.Now : DateTime.Parse(sDate, new CultureInfo("en-US", false));
            DateTime endDate = eDate == "" ? DateTime.Now : DateTime.Parse(eDate, new CultureInfo("en-US", false));

            MetricModel data = GetClientData(cId, uid, startDate, endDate, reg, camp);
            if (data == null && period == "")
            {
                startDate = new DateTime(startDate.Year, startDate.Month, 1);
                endDate = startDate.AddMonths(1).AddDays(-1);
                data = GetClientData(cId, uid, startDate, endDate, reg, camp);
            }

            model = ClientViewData(data);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Fills the Trend and Distribution portlets in one response from a single ranged fetch.
        /// The fetch covers the 31 days before eDate through eDate, at grouping 1, not regional,
        /// newest first.
        /// </summary>
        public ActionResult LoadMonthlyDashboardData(int cId, string pId, string sDate = "", string eDate = "", string reg = "", string camp = "")
        {
            UserModel userData = user.GetUserData();
            int uid = userData.UserId;
            if (uid == (int)PartnerAccount.MIVEVO)
                uid = cId == (int)ClientChannel.VPA ? MIVEVO_UAE : (cId == (int)ClientChannel.Prospecting ? MIVEVO_Commission : MIVEVOIndia);

            int configId = int.Parse(pId.Split('_')[1]);
            DateTime currDate = eDate == "" ? DateTime.Now : DateTime.Parse(eDate, new CultureInfo("en-US", false));

            List<PortletModel> configs = GetClientConfiguration(cId);
            // The cache key includes both dates, so this 31-day window is cached apart from
            // LoadTrend's 30-day one even for the same end date.
            List<MetricModel> allData = GetClientRangeData(cId, uid, currDate.AddDays(-31), currDate, 1, reg, camp,false).OrderByDescending(m => m.ReportDate).ToList();

            DashboardPortlet model = new DashboardPortlet();

            TrendModel trend = new TrendModel();
            TrendModel dist = new TrendModel();

            DashboardService dbService = new DashboardService();

            bool hasData = false;
            // Only the Trend and Distribution config ids fill the models. If neither is
            // configured, both TrendModels go back empty.
            foreach (PortletModel item in configs)
            {
                switch (item.ConfigId)
                {
                    case (int)PartnerPortlet.Trend:
                        List<MetricModel> monthlyData = new List<MetricModel>();
                        var monthCurr = currDate;
                        // Builds 29 daily points, from currDate back 28 days. Rows are matched on
                        // the "yyyy,MM,dd" text, so time of day is ignored. A day with no row gets
                        // an empty MetricModel carrying only its date, so the chart still has a
                        // point for it.
                        for (int i = 1; i < 30; i++)
                        {
                            if (allData.Where(m => m.ReportDate.ToString("yyyy,MM,dd") == monthCurr.ToString("yyyy,MM,dd")).Count() > 0)
                            {
                                monthlyData.Add(allData.Where(m => m.ReportDate.ToString("yyyy,MM,dd") == monthCurr.ToString("yyyy,MM,dd")).FirstOrDefault());
                                // hasData is shared with the Distribution branch. Here it becomes
                                // true at the first matched day and stays true.
                                hasData = true;
                            }
                            else
                            {
                                monthlyData.Add(new MetricModel
                                {
                                    ReportDate = monthCurr,
                                });
                            }
                            monthCurr = monthCurr.AddDays(-1);
                        }
                        trend.FYName = item.Metric1Name;
                        trend.SYName = item.Metric2Name;
                        trend.HasData = hasData;
                        // Categories and both series are built from the same ascending sort, so
                        // categories[k] lines up with FYData[k] and SYData[k].
                        trend.categories = monthlyData.OrderBy(m => m.ReportDate).Select(m => m.ReportDate.ToString("yyyy,MM,dd")).ToList();
                        trend.SYData = dbService.GetAssignedMetric(monthlyData.OrderBy(m => m.ReportDate).ToList(), item.Metric2);
                        trend.FYData = dbService.GetAssignedMetric(monthlyData.OrderBy(m => m.ReportDate).ToList(), item.Metric1);
                        break;
                    case (int)PartnerPortlet.Distribution:
                        List<DropDownModel> weekdays = GetWeekDay();
                        List<MetricModel> dataWidget = new List<MetricModel>();
                        // Groups every fetched row by weekday and divides each total by 4. A
                        // 31-day window can hold five of some weekdays, and those are divided by 4
                        // as well.
                        List<MetricModel> weekrange = allData.GroupBy(y => new { y.ReportDate.DayOfWeek }
                                                               ).Select(grp => new MetricModel
                                                               {
                                                                   Program = grp.Key.DayOfWeek.ToString(),
                                                                   Click = grp.Sum(m => m.Click) / 4,
                                                                   Impression = grp.Sum(m => m.Impression) / 4,
                                                                   Sale = grp.Sum(m => m.Sale) / 4,
                                                               }).ToList();

                        hasData = false;

                        // Walks Sunday through Saturday and matches by name, because
                        // DayOfWeek.ToString() and Enum.GetName produce the same text. Missing
                        // weekdays get an empty model, so there are always seven points.
                        foreach (DropDownModel day in weekdays)
                        {
                            MetricModel dow = weekrange.Where(m => m.Program == day.Value).FirstOrDefault();
                            if (dow != null)
                            {
                                dataWidget.Add(dow);
                            }
                            else
                            {
                                dataWidget.Add(new MetricModel());
                            }
                        }
                        dist.HasData = hasData;
                        dist.FYName = item.Metric1Name;
                        dist.FYData = dbService.GetAssignedMetric(dataWidget, item.Metric1);
                        dist.categories = weekdays.Select(m => m.Value).ToList();
                        // HasData is finally taken from the series itself, so a distribution that
                        // sums to zero reports no data.
                        hasData = dist.FYData.Sum() > 0;
                        dist.HasData = hasData;
                        break;
                    default:
                        //do nothing
                        break;
                }
            }
            model.Trend = trend;
            model.Distribution = dist;

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Cache key: the channel, the user, the two dates as MMddyyyy and both filters, joined
        /// with no separators. Only non-null results are stored, so a failed API call is tried
        /// again on the next request. Entries expire 160 seconds after they are added, with no
        /// sliding renewal.
        /// </summary>
        private MetricModel GetClientData(int channelId, int userId, DateTime startDate, DateTime endDate, string regionCode, string campaignCode)
        {
            string key = string.Format("MetricModel_{0}{1}{2}{3}{4}{5}", channelId.ToString(), userId.ToString(), startDate.ToString("MMddyyyy"), endDate.ToString("MMddyyyy"), regionCode, campaignCode);
            MetricModel data = new MetricModel();
            if (HttpContext.Cache.Get(key) == null)
            {
                // An empty filter adds nothing to the query. A non-empty one is URI-escaped and
                // added as regionCode or programCode, and param is appended straight after the
                // userid value.
                string regionParam = regionCode != "" ? "&regionCode=" + Uri.EscapeDataString(regionCode) : "";
                string campParam = campaignCode != "" ? "&programCode=" + Uri.EscapeDataString(campaignCode) : "";
                string param = regionParam + campParam;

                data = LoadClientData(channelId, userId, startDate, endDate, param);
                if (data != null)
                {
                    HttpContext.Cache.Add(key, data, null, DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                data = (MetricModel)HttpContext.Cache.Get(key);
            }
            return data;
        }

        /// <summary>
        /// Same caching rules as GetClientData, with the grouping number added to the key. A 1 is
        /// used for daily rows; 3 or 5 is used for the regional map.
        /// </summary>
        private List<MetricModel> GetClientRangeData(int cId, int userId, DateTime sDate, DateTime eDate, int grp, string regionCode, string campaignCode, bool regional = false)
        {
            string key = string.Format("MetricRange_{0}{1}{2}{3}{4}{5}{6}", cId.ToString(), userId.ToString(), sDate.ToString("MMddyyyy"), eDate.ToString("MMddyyyy"), grp, regionCode, campaignCode);
            List<MetricModel> data = new List<MetricModel>();
            if (HttpContext.Cache.Get(key) == null)
            {
                string regionParam = regionCode != "" ? "&regionCode=" + Uri.EscapeDataString(regionCode) : "";
                string campParam = campaignCode != "" ? "&programCode=" + Uri.EscapeDataString(campaignCode) : "";
                string param = regionParam + campParam;

                data = LoadClientRangeData(cId, userId, sDate, eDate, grp, param, regional);
                if (data != null)
                {
                    HttpContext.Cache.Add(key, data, null, DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                data = (List<MetricModel>)HttpContext.Cache.Get(key);
            }
            return data;
        }

        /// <summary>
        /// Same 160-second cache pattern, filled from DashboardService.RegionalRangeData. The key
        /// has only the channel, the user and the dates; it has no filters.
        /// </summary>
        private List<MetricModel> GetRegionalRangeData(int cId, int userId, DateTime sDate, DateTime eDate)
        {
            string key = string.Format("RegionalRange_{0}{1}{2}{3}", cId.ToString(), userId.ToString(), sDate.ToString("MMddyyyy"), eDate.ToString("MMddyyyy"));
            List<MetricModel> data = new List<MetricModel>();
            var dbService = new DashboardService();
            if (HttpContext.Cache.Get(key) == null)
            {

                data = dbService.RegionalRangeData(cId, userId, sDate, eDate);
                if (data != null)
                {
                    HttpContext.Cache.Add(key, data, null, DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                data = (List<MetricModel>)HttpContext.Cache.Get(key);
            }
            return data;
        }

        /// <summary>
        /// Keyed by channel and the raw logged-in user id, not the MIVEVO remap. LoadClientConfig
        /// returns an empty list instead of null when it fails, so an empty layout is cached for
        /// the full 160 seconds.
        /// </summary>
        private List<PortletModel> GetClientConfiguration(int cId)
        {
            UserModel userData = user.GetUserData();
            int uid = userData.UserId;

            string key = string.Format("ClientConfig_{0}{1}", cId.ToString(), uid.ToString());
            List<PortletModel> configs = new List<PortletModel>();
            if (HttpContext.Cache.Get(key) == null)
            {
                configs = LoadClientConfig(cId, uid);
                if (configs != null)
                {
                    HttpContext.Cache.Add(key, configs, null, DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                configs = (List<PortletModel>)HttpContext.Cache.Get(key);
            }
            return configs;
        }

        /// <summary>
        /// Turns totals into display strings. Counts use "#,0" with the invariant culture (12345
        /// becomes "12,345"). CTR, PostClick and PostView use "0.##" plus " %" (3.456 becomes "3.46
        /// %"). CR, FC and SaleCommission use the current culture's default ToString. A null input
        /// sets every field to "NA".
        /// </summary>
        private MetricModelVW ClientViewData(MetricModel data)
        {
            MetricModelVW model = new MetricModelVW();
            if (data != null)
            {
                model.Basket = data.Basket.ToString("#,0", CultureInfo.InvariantCulture);
                model.Checkout = data.Checkout.ToString("#,0", CultureInfo.InvariantCulture);
                model.Click = data.Click.ToString("#,0", CultureInfo.InvariantCulture);
                model.ClickSale = data.ClickSale.ToString("#,0", CultureInfo.InvariantCulture);
                model.CR = data.CR.ToString();
                model.CTR = data.CTR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                model.FC = data.FC.ToString();
                model.Impression = data.Impression.ToString("#,0", CultureInfo.InvariantCulture);
                model.PostClick = data.PostClick.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                model.PostView = data.PostView.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                model.Product = data.Product.ToString("#,0", CultureInfo.InvariantCulture);
                model.Sale = data.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                model.SaleCommission = data.SaleCommission.ToString();
                // Example: a CurrencyCode of "EUR" and a ValueOrder of 12.5 give "€ 12.5". An
                // unknown or null code falls back to "$".
                model.ValueOrder = GetCurrencySymbol(data.CurrencyCode) + " " + data.ValueOrder.ToString("0.##", CultureInfo.InvariantCulture);
                model.ViewSale = data.ViewSale.ToString("#,0", CultureInfo.InvariantCulture);
            }
            else
            {
                model.Basket = "NA";
                model.Checkout = "NA";
                model.Click = "NA";
                model.ClickSale = "NA";
                model.CR = "NA";
                model.CTR = "NA";
                model.FC = "NA";
                model.Impression = "NA";
                model.PostClick = "NA";
                model.PostView = "NA";
                model.Product = "NA";
                model.Sale = "NA";
                model.SaleCommission = "NA";
                model.ValueOrder = "NA";
                model.ViewSale = "NA";
            }

            return model;
        }

        /// <summary>
        /// Daily trend for one portlet. Data covers the 30 days before eDate through eDate, but
        /// only 29 points are built, from eDate backwards, with the same date matching and
        /// zero-filling as the monthly action.
        /// </summary>
        public ActionResult LoadTrend(int cId, string pId, string eDate = "", string reg = "", string camp = "")
        {
            UserModel userData = user.GetUserData();
            int uid = userData.UserId;
            if (uid == (int)PartnerAccount.MIVEVO)
                uid = cId == (int)ClientChannel.VPA ? MIVEVO_UAE : (cId == (int)ClientChannel.Prospecting ? MIVEVO_Commission : MIVEVOIndia);

            int configId = int.Parse(pId.Split('_')[1]);
            PortletModel config = GetClientConfiguration(cId).Where(m => m.ConfigId == configId).FirstOrDefault();

            DateTime currDate = eDate == "" ? DateTime.Now : DateTime.Parse(eDate, new CultureInfo("en-US", false));
            TrendModel model = new TrendModel();
            model.FYName = config.Metric1Name;
            model.SYName = config.Metric2Name;
            DashboardService dbService = new DashboardService();
            // Grouping 1 asks the API for daily rows; the regional flag is left at its false
            // default.
            List<MetricModel> dbData = GetClientRangeData(cId, uid, currDate.AddDays(-30), currDate, 1, reg, camp);

            List<MetricModel> dailyData = new List<MetricModel>();

            bool hasData = false;
            for (int i = 1; i < 30; i++)
            {
                if (dbData.Where(m => m.ReportDate.ToString("yyyy,MM,dd") == currDate.ToString("yyyy,MM,dd")).Count() > 0)
                {
                    dailyData.Add(dbData.Where(m => m.ReportDate.ToString("yyyy,MM,dd") == currDate.ToString("yyyy,MM,dd")).FirstOrDefault());
                    hasData = true;
                }
                else
                {
                    dailyData.Add(new MetricModel
                    {
                        ReportDate = currDate,
                    });
                }
                // currDate itself moves back one day each pass, so after the loop it no longer
                // holds the requested end date.
                currDate = currDate.AddDays(-1);
            }

            // The ascending sort puts the oldest day first and keeps the categories and both
            // series index-aligned.
            model.categories = dailyData.OrderBy(x => x.ReportDate).Select(m => m.ReportDate.ToString("yyyy,MM,dd")).ToList();
            model.FYData = dbService.GetAssignedMetric(dailyData.OrderBy(x => x.ReportDate).ToList(), config.Metric1);
            model.SYData = dbService.GetAssignedMetric(dailyData.OrderBy(x => x.ReportDate).ToList(), config.Metric2);
            model.HasData = hasData;

            return Json(model, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Gets the period totals with the same month fallback as LoadOverview. It then uses this
        /// controller's own GetAssignedMetric, not the DashboardService one, to turn those totals
        /// into short series for the two metrics the portlet has configured.
        /// </summary>
        public ActionResult LoadReach(int cId, string pId, string sDate = "", string eDate = "", string period = "", string reg = "", string camp = "")
        {
            UserModel userData = user.GetUserData();
            int uid = userData.UserId;
            if (uid == (int)PartnerAccount.MIVEVO)
                uid = cId == (int)ClientChannel.VPA ? MIVEVO_UAE : (cId == (int)ClientChannel.Prospecting ? MIVEVO_Commission : MIVEVOIndia);

            int configId = int.Parse(pId.Split('_')[1]);

            PortletModel config = GetClientConfiguration(cId).Where(m => m.ConfigId == configId).FirstOrDefault();

            TrendModel model = new TrendModel();
            model.FYName = config.Metric1Name;
            model.SYName = config.Metric2Name;

            DateTime startDate = sDate == "" ? DateTime.Now : DateTime.Parse(sDate, new CultureInfo("en-US", false));
            DateTime endDate = eDate == "" ? DateTime.Now : DateTime.Parse(eDate, new CultureInfo("en-US", false));

            MetricModel data = GetClientData(cId, uid, startDate, endDate, reg, camp);
            if (data == null && period == "")
            {
                startDate = new DateTime(startDate.Year, startDate.Month, 1);
                endDate = startDate.AddMonths(1).AddDays(-1);
                data = GetClientData(cId, uid, startDate, endDate, reg, camp);
            }

            model.FYData = GetAssignedMetric(data, config.Metric1);

            model.SYData = GetAssignedMetric(data, config.Metric2);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Ignores sDate and eDate. It always uses the 28 days up to the current UTC time, so
        /// dividing each weekday total by 4 spreads it over the four weeks in that window.
        /// </summary>
        public ActionResult LoadDistribution(int cId, string pId, string sDate = "", string eDate = "", string reg = "", string camp = "")
        {
            UserModel userData = user.GetUserData();
            int uid = userData.UserId;
            if (uid == (int)PartnerAccount.MIVEVO)
                uid = cId == (int)ClientChannel.VPA ? MIVEVO_UAE : (cId == (int)ClientChannel.Prospecting ? MIVEVO_Commission : MIVEVOIndia);

            int configId = int.Parse(pId.Split('_')[1]);
            PortletModel config = GetClientConfiguration(cId).Where(m => m.ConfigId == configId).FirstOrDefault();

            DateTime sdate = DateTime.UtcNow.AddDays(-28);
            DateTime edate = DateTime.UtcNow;

            DashboardService dbService = new DashboardService();
            List<MetricModel> data = GetClientRangeData(cId, uid, sdate, edate, 1, reg, camp).OrderByDescending(x => x.ReportDate).ToList();

            List<DropDownModel> weekdays = GetWeekDay();

            List<MetricModel> dataWidget = new List<MetricModel>();
            List<MetricModel> weekrange = new List<MetricModel>();

            // For PartnerAccount.Dravalia the Sale quarter is rounded up: a weekday Sale total of
            // 9 gives 3.
            if (uid == (int)PartnerAccount.Dravalia)
            {
                weekrange = data.GroupBy(y => new { y.ReportDate.DayOfWeek }
                                                       ).Select(grp => new MetricModel
                                                       {
                                                           Program = grp.Key.DayOfWeek.ToString(),
                                                           Click = grp.Sum(m => m.Click) / 4,
                                                           Impression = grp.Sum(m => m.Impression) / 4,
                                                           Sale = (int)Math.Ceiling((decimal)grp.Sum(m => m.Sale) / 4),
                                                       }).ToList();
            }
            else
            {
                weekrange = data.GroupBy(y => new { y.ReportDate.DayOfWeek }
                                                       ).Select(grp => new MetricModel
                                                       {
                                                           Program = grp.Key.DayOfWeek.ToString(),
                                                           Click = grp.Sum(m => m.Click) / 4,
                                                           Impression = grp.Sum(m => m.Impression) / 4,
                                                           Sale = grp.Sum(m => m.Sale) / 4,
                                                       }).ToList();
            }

            // The order matches GetWeekDay (Sunday first), and missing weekdays become zero
            // models, so FYData always has seven values.
            bool hasData = false;
            foreach (DropDownModel day in weekdays)
            {
                MetricModel dow = weekrange.Where(m => m.Program == day.Value).FirstOrDefault();
                if (dow != null)
                {
                    dataWidget.Add(dow);
                }
                else
                {
                    dataWidget.Add(new MetricModel());
                }
            }

            TrendModel model = new TrendModel();
            model.FYName = config.Metric1Name;
            model.FYData = dbService.GetAssignedMetric(dataWidget, config.Metric1);
            model.categories = weekdays.Select(m => m.Value).ToList();
            // True only when the seven values sum above zero.
            hasData = model.FYData.Sum() > 0;
            model.HasData = hasData;

            return Json(model, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Builds the conversion curve from DashboardService.GetSalesData for the resolved user
        /// over the given dates, with no caching. cId is used only for the MIVEVO remap and the
        /// config lookup.
        /// </summary>
        public ActionResult LoadCurve(int cId, string pId, string sDate = "", string eDate = "")
        {
            DateTime startDate = sDate == "" ? DateTime.Now : DateTime.Parse(sDate, new CultureInfo("en-US", false));
            DateTime endDate = eDate == "" ? DateTime.Now : DateTime.Parse(eDate, new CultureInfo("en-US", false));

            int configId = int.Parse(pId.Split('_')[1]);
            int uid = user.GetUserData().UserId;
            if (uid == (int)PartnerAccount.MIVEVO)
                uid = cId == (int)ClientChannel.VPA ? MIVEVO_UAE : (cId == (int)ClientChannel.Prospecting ? MIVEVO_Commission : MIVEVOIndia);

            PortletModel config = GetClientConfiguration(cId).Where(m => m.ConfigId == configId).FirstOrDefault();

            CurveModel model = new CurveModel();
            model.FYName = config.Metric1Name;
            model.SYName = config.Metric2Name;
            DashboardService dbService = new DashboardService();
            List<ConversionModel> conversion = dbService.GetSalesData(uid, startDate, endDate);
            // Categories and counts come from the same list in the same order, so each
            // ConversionTime pairs with the Count at the same index.
            model.categories = conversion.Select(m => m.ConversionTime).ToList();
            model.data = conversion.Select(m => m.Count).ToList();

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sends only the two metric names from the portlet config. No figures are fetched here.
        /// </summary>
        public ActionResult LoadPie(int cId, string pId)
        {
            int configId = int.Parse(pId.Split('_')[1]);
            PortletModel config = GetClientConfiguration(cId).Where(m => m.ConfigId == configId).FirstOrDefault();

            TrendModel model = new TrendModel();
            model.FYName = config.Metric1Name;
            model.SYName = config.Metric2Name;
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the region map: a CSV of per-region figures, a currency symbol, and three class
        /// breaks over impressions.
        /// </summary>
        public ActionResult LoadRegionalBreakdown(int cId, string pId, string sDate = "", string eDate = "", string period = "", string reg = "", string camp = "")
        {
            UserModel userData = user.GetUserData();
            int uid = userData.UserId;
            if (uid == (int)PartnerAccount.MIVEVO)
                uid = cId == (int)ClientChannel.VPA ? MIVEVO_UAE : (cId == (int)ClientChannel.Prospecting ? MIVEVO_Commission : MIVEVOIndia);

            int configId = int.Parse(pId.Split('_')[1]);

            PortletModel config = GetClientConfiguration(cId).Where(m => m.ConfigId == configId).FirstOrDefault();

            DateTime startDate = sDate == "" ? DateTime.Now : DateTime.Parse(sDate, new CultureInfo("en-US", false));
            DateTime endDate = eDate == "" ? DateTime.Now : DateTime.Parse(eDate, new CultureInfo("en-US", false));

            // Grouping 5 is used for Garneza, BraritoKSA and Ixvonex, which LoadRangeAPI maps with
            // IPCountry as the region code. Every other account uses grouping 3.
            int groupNo = uid == (int)PartnerAccount.Garneza || uid == (int)PartnerAccount.BraritoKSA || uid == (int)PartnerAccount.Ixvonex ? 5 : 3;
            List<MetricModel> data = GetClientRangeData(cId, uid, startDate, endDate, groupNo, reg, camp, false);

            bool isCurrMonth = (uid == (int)PartnerAccount.Garneza || uid == (int)PartnerAccount.BraritoKSA || uid == (int)PartnerAccount.Ixvonex);
            // && binds tighter than ||. The month range is therefore used when the data is null,
            // when it is empty and no period was named, or always for the three grouping-5
            // accounts, which also report "CurrentMonth".
            if ((data == null || data.Count() < 1 && period == "") || isCurrMonth)
            {
                startDate = new DateTime(startDate.Year, startDate.Month, 1);
                endDate = startDate.AddMonths(1).AddDays(-1);
                data = GetClientRangeData(cId, uid, startDate, endDate, groupNo, reg, camp, false);
                isCurrMonth = true;
            }

            // One CSV line per region: the code trimmed and uppercased, then numbers formatted
            // with "#.##". That format writes 1234 as "1234" and zero as an empty field.
            string csvData = "Code,Impression,Click, Sale\n";
            foreach (MetricModel item in data)
            {
                csvData += string.Format("{0},{1},{2},{3}\n", item.RegionCode.Trim().ToUpper(),
                                                                          item.Impression.ToString("#.##", CultureInfo.InvariantCulture),
                                                                          item.Click.ToString("#.##", CultureInfo.InvariantCulture),
                                                                          item.Sale.ToString("#.##", CultureInfo.InvariantCulture));
            }

            MapModel map = new MapModel();
            map.CSVFile = csvData;
            // A symbol is added only when the first metric is "Revenue". It is taken from the
            // first row's currency code, and a missing code falls back to "$".
            map.CurSymbol = config.Metric1 == "Revenue" ? GetCurrencySymbol(data.Select(m=>m.CurrencyCode).FirstOrDefault()) : "";
            map.Label = config.Metric1;
            map.PeriodType = isCurrMonth ? "CurrentMonth" : "";
            // Highest and lowest impression counts. Both are 0 when there are no rows.
            map.Max = data.OrderByDescending(m => m.Impression).Select(m => m.Impression).FirstOrDefault();
            map.Min = data.OrderBy(m => m.Impression).Select(m => m.Impression).FirstOrDefault();
            // div is a quarter of Max. Below a Max of 100 the breaks are Min+div, Min+2div and
            // Min+3div as they are (Min 5, Max 80 gives 25, 45, 65). From 100 up they are rounded
            // to tens with Math.Round's round-half-to-even, so Min 15, Max 1000 gives 265 → 260,
            // 515 → 520, 765 → 760.
            double div = map.Max / 4.0;
            map.sClass = map.Max < 100 ? map.Min + div : Math.Round((map.Min + div) / 10.0) * 10;
            map.tClass = map.Max < 100 ? map.Min + (div * 2) : Math.Round((map.Min + (div * 2)) / 10.0) * 10;
            map.frClass = map.Max < 100 ? map.Min + (div * 3) : Math.Round((map.Min + (div * 3)) / 10.0) * 10;

            return Json(map, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Six fixed period choices. The Key is the value the page sends back; the Value is the
        /// label shown.
        /// </summary>
        public List<DropDownModel> DateDropdown()
        {
            List<DropDownModel> period = new List<DropDownModel>();
            period.Add(new DropDownModel { Key = "Today", Value = "Today" });
            period.Add(new DropDownModel { Key = "PreviousDay", Value = "Previous Day" });
            period.Add(new DropDownModel { Key = "CurrentWeek", Value = "Current Week" });
            period.Add(new DropDownModel { Key = "PreviousWeek", Value = "Previous Week" });
            period.Add(new DropDownModel { Key = "CurrentMonth", Value = "Current Month" });
            period.Add(new DropDownModel { Key = "PreviousMonth", Value = "Previous Month" });

            return period;
        }

        /// <summary>
        /// Builds seven entries, Sunday (0) through Saturday (6). The Key is the number as text and
        /// the Value is the enum name that the weekday grouping matches against.
        /// </summary>
        private List<DropDownModel> GetWeekDay()
        {
            List<DropDownModel> days = new List<DropDownModel>();
            int day = (int)DayOfWeek.Sunday;
            int end = 7;
            do
            {
                days.Add(new DropDownModel
                    {
                        Key = day.ToString(),
                        Value = Enum.GetName(typeof(DayOfWeek), day)
                    });
                day++;
            } while (day < end);

            return days;
        }

        /// <summary>
        /// Returns the strings "1" to "30" in order.
        /// </summary>
        private List<string> GetDaysDropdownTest()
        {
            int i = 1;
            int end = 30;
            List<string> days = new List<string>();
            do
            {
                days.Add(i.ToString());
                i++;
            } while (i <= end);
            return days;
        }

        /// <summary>
        /// Entities are HTML-decoded into the actual character, so "GBP" gives "£". Any other code,
        /// including null, reaches the default case and gives "$".
        /// </summary>
        private string GetCurrencySymbol(string currency)
        {
            string result = string.Empty;
            switch (currency)
            {
                case "EUR":
                    result = "&euro;";
                    break;
                case "USD":
                    result = "$";
                    break;
                case "PHP":
                    result = "&#8369;";
                    break;
                case "RUB":
                    result = "&#8381;";
                    break;
                case "INR":
                    result = "&#8360;";
                    break;
                case "GBP":
                    result = "&#163;";
                    break;
                default:
                    result = "$";
                    break;
            }

            return HttpUtility.HtmlDecode(result);
        }
        #endregion
        #region PartnerSetup

        /// <summary>
        /// Steps by 10 while under 100 and by 100 from then on: 10 to 90 (nine entries), then 100
        /// to 1000 (ten entries), 19 in all. Key and Value are the same "$ N" text.
        /// </summary>
        private List<DropDownModel> GetBudgetList()
        {
            List<DropDownModel> budget = new List<DropDownModel>();

            int start = 10;
            int cut = 100;
            int end = 1000;

            do
            {
                budget.Add(new DropDownModel
                {
                    Key = "$ " + start.ToString(),
                    Value = "$ " + start.ToString()
                });

                if (start < cut)
                {
                    start = start + 10;
                }
                else
                {
                    start = start + 100;
                }

            } while (start <= end);
            return budget;
        }
        #endregion
        #region generate data
        /// <summary>
        /// Both "SegmentLoad" and "Click" give the three values Product, Basket and Checkout, in
        /// that order. Any other metric name, or null data, gives an empty list.
        /// </summary>
        private List<double> GetAssignedMetric(MetricModel data, string metric)
        {
            List<double> dataWidget = new List<double>();

            if (data != null)
            {
                switch (metric)
                {
                    case "SegmentLoad":
                        dataWidget.Add(data.Product);
                        dataWidget.Add(data.Basket);
                        dataWidget.Add(data.Checkout);
                        break;
                    case "Click":
                        dataWidget.Add(data.Product);
                        dataWidget.Add(data.Basket);
                        dataWidget.Add(data.Checkout);
                        break;
                }
            }
            return dataWidget;
        }

        #endregion
        #region Data Calculations

        /// <summary>
        /// Pass-through to LoadAPI. A null result means the report call failed.
        /// </summary>
        private MetricModel LoadClientData(int channelId, int userId, DateTime startDate, DateTime endDate, string param)
        {
            MetricModel model = new MetricModel();
            model = LoadAPI(startDate, endDate, userId, channelId, param);
            
            return model;
        }

        /// <summary>
        /// Pass-through to LoadRangeAPI, which returns an empty list rather than null when it
        /// fails.
        /// </summary>
        private List<MetricModel> LoadClientRangeData(int channelId, int userId, DateTime startDate, DateTime endDate, int grp, string param, bool regional = false)
        {
            List<MetricModel> model = new List<MetricModel>();
            model = LoadRangeAPI(startDate, endDate, userId, grp, channelId, param, regional);

            return model;
        }

        #endregion
        #region API

        /// <summary>
        /// Fetches one aggregate for the range and returns null when the report call is not
        /// successful. Unlike the ranged and config loaders, it does not catch exceptions.
        /// </summary>
        private MetricModel LoadAPI(DateTime startDate, DateTime endDate, int userId, int channelId, string param)
        {
            MetricModel model = null;

            // For Normeno and NormenoB2B, a start earlier than a fixed cutoff date is raised to
            // that cutoff.
            if (userId == (int)PartnerAccount.Normeno || userId == (int)PartnerAccount.NormenoB2B)
            {
                startDate = startDate > new DateTime(2017, 11, 1) ? startDate : new DateTime(2017, 11, 1);
            }

            string apiUrl = string.Empty;
            // VPA reads from the ReportDataApi setting; the other four channels use ReportApi
            // endpoints. Grouping is fixed at 1. A channel outside these five leaves apiUrl empty,
            // and the Uri constructor below then throws.
            switch (channelId)
            {
                case (int)ClientChannel.VPA:
                    {
                        apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportDataApi"] + "/api/report/getClientData?fromDate={0}&toDate={1}&grouping=1&userid={2}{3}",
                            startDate.ToString("MM/dd/yyyy"),
                            endDate.ToString("MM/dd/yyyy"),
                            userId,
                            param);
                    } break;
                case (int)ClientChannel.Prospecting:
                    {
                        apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetProspectivReport?fromDate={0}&toDate={1}&grouping=1&userid={2}{3}",
                            startDate.ToString("MM/dd/yyyy"),
                            endDate.ToString("MM/dd/yyyy"),
                            userId,
                            param);
                    } break;
                case (int)ClientChannel.Pop:
                    {
                        apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetPoPReport?fromDate={0}&toDate={1}&grouping=1&userid={2}{3}",
                            startDate.ToString("MM/dd/yyyy"),
                            endDate.ToString("MM/dd/yyyy"),
                            userId,
                            param);
                    } break;
                case (int)ClientChannel.Media:
                    {
                        apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetDisplayReport?fromDate={0}&toDate={1}&grouping=1&userid={2}{3}",
                            startDate.ToString("MM/dd/yyyy"),
                            endDate.ToString("MM/dd/yyyy"),
                            userId,
                            param);
                    } break;
                case (int)ClientChannel.Branding:
                    {
                        apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetBrandingReport?fromDate={0}&toDate={1}&grouping=1&userid={2}{3}",
                            startDate.ToString("MM/dd/yyyy"),
                            endDate.ToString("MM/dd/yyyy"),
                            userId,
                            param);
                    } break;
            }

            // The full query URL is the base address and GetAsync uses an empty relative path, so
            // the request goes to exactly that URL. It asks for XML, which ReadAsAsync then
            // deserializes.
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(apiUrl);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

            HttpResponseMessage response = client.GetAsync(string.Empty).Result;  // Blocking call! Program will wait here until a response is received or a timeout occurs.
            if (response.IsSuccessStatusCode)
            {
                var culture = new CultureInfo("en-US");

                var data = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                //get sales reference for revenue
                decimal commission = 0;

                // A second request fetches the sales rows for the same user and dates, with no
                // channel or filters. Their OrderValue sum is the revenue used for ValueOrder. If
                // this call fails, revenue stays 0.
                HttpClient salesClient = new HttpClient();
                salesClient.BaseAddress = new Uri(string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetSalesData?userid={0}&fromDate={1}&toDate={2}", userId, startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy")));
                salesClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

                HttpResponseMessage salesResponse = salesClient.GetAsync(string.Empty).Result;  // Blocking call! Program will wait here until a response is received or a timeout occurs.
                if (salesResponse.IsSuccessStatusCode)
                {
                    var salesRef = salesResponse.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                    commission = salesRef.Sum(x => x.OrderValue).Value;
                }
                // Rates are percentages, and a zero denominator gives 0. For example, 5 post-click
                // sales over 200 clicks make PostClick 2.5; 40 clicks over 8000 impressions make
                // CTR 0.5; 300 revenue over 12 sales makes ValueOrder 25. Casting to decimal
                // before dividing keeps the fractions.
                model = new MetricModel
                {
                    Click = data.Sum(x => x.TotalClicks ?? 0),
                    Impression = data.Sum(x => x.Impression ?? 0),
                    PostClick = data.Sum(x => x.TotalClicks ?? 0) != 0 ? (decimal)data.Sum(x => x.PostClickSales ?? 0) / (decimal)data.Sum(x => x.TotalClicks ?? 0) * 100 : 0,
                    PostView = data.Sum(x => x.Impression ?? 0) != 0 ? (decimal)data.Sum(x => x.PostViewSale ?? 0) / (decimal)data.Sum(x => x.Impression ?? 0) * 100 : 0,
                    Sale = data.Sum(x => x.Sales ?? 0),
                    Cost = data.Sum(x => x.CommissionValue ?? 0),
                    ValueOrder = data.Sum(x => x.Sales ?? 0) != 0 ? commission / (decimal)data.Sum(x => x.Sales ?? 0) : 0,
                    CR = data.Sum(x => x.TotalClicks ?? 0) == 0 ? 0 : (decimal)data.Sum(x => x.Sales ?? 0) / data.Sum(x => x.TotalClicks ?? 0) * 100,
                    CTR = data.Sum(x => x.Impression ?? 0) == 0 ? 0 : (decimal)data.Sum(x => x.TotalClicks ?? 0) / data.Sum(x => x.Impression ?? 0) * 100,
                    CurrencyCode = data.Select(x => x.CommissionCurrency).FirstOrDefault(),
                };
            }

            return model;
        }

        /// <summary>
        /// Maps each remote configuration row to a PortletModel. Any exception is swallowed and an
        /// empty list is returned, which GetClientConfiguration then caches.
        /// </summary>
        private List<PortletModel> LoadClientConfig(int channelId, int userId)
        {
            List<PortletModel> configs = new List<PortletModel>();

            try
            {
                string apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/master/GetClientConfiguration?UserId={0}&ChannelId={1}",
                            userId,
                            channelId);

                HttpClient client = new HttpClient();
                client.BaseAddress = new Uri(apiUrl);
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

                HttpResponseMessage response = client.GetAsync(string.Empty).Result;  // Blocking call! Program will wait here until a response is received or a timeout occurs.
                if (response.IsSuccessStatusCode)
                {
                    var culture = new CultureInfo("en-US");

                    var data = response.Content.ReadAsAsync<IEnumerable<ClientConfiguration>>().Result.ToList();
                    configs = data.Select(m => new PortletModel
                    {
                        ChannelId = (int)m.ChannelId,
                        ConfigId = m.ConfigId,
                        Row = (int)m.Row_Num,
                        Width = (int)m.Col,
                        Position = m.Position,
                        PortletId = (int)m.WidgetId,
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
                        PortletSubTitle = m.WidgetSubName,
                    }).ToList();
                }
            }
            catch (Exception e)
            {

            }
            return configs;
        }

        /// <summary>
        /// Fetches rows for the range at the given grouping and maps them differently per account.
        /// Any exception leaves the empty list, and the result always comes back sorted ascending
        /// by ReportDate.
        /// </summary>
        private List<MetricModel> LoadRangeAPI(DateTime startDate, DateTime endDate, int userId, int grp, int channelId, string param, bool regional = false)
        {
            List<MetricModel> model = new List<MetricModel>();

            // Same start-date floor for Normeno accounts as in LoadAPI.
            if (userId == (int)PartnerAccount.Normeno || userId == (int)PartnerAccount.NormenoB2B)
            {
                startDate = startDate > new DateTime(2017, 11, 1) ? startDate : new DateTime(2017, 11, 1);
            }

            try
            {
                string apiUrl = string.Empty;
                // The same channel-to-endpoint mapping as LoadAPI, except grouping comes from the
                // caller. An unknown channel throws inside the try, so the method returns an empty
                // list.
                switch (channelId)
                {
                    case (int)ClientChannel.VPA:
                        {
                            apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportDataApi"] + "/api/report/getClientData?fromDate={0}&toDate={1}&grouping={2}&userid={3}{4}",
                                startDate.ToString("MM/dd/yyyy"),
                                endDate.ToString("MM/dd/yyyy"),
                                grp,
                                userId,
                                param);
                        } break;
                    case (int)ClientChannel.Prospecting:
                        {
                            apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetProspectivReport?fromDate={0}&toDate={1}&grouping={2}&userid={3}{4}",
                                startDate.ToString("MM/dd/yyyy"),
                                endDate.ToString("MM/dd/yyyy"),
                                grp,
                                userId,
                                param);
                        } break;
                    case (int)ClientChannel.Pop:
                        {
                            apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetPoPReport?fromDate={0}&toDate={1}&grouping={2}&userid={3}{4}",
                                startDate.ToString("MM/dd/yyyy"),
                                endDate.ToString("MM/dd/yyyy"),
                                grp,
                                userId,
                                param);
                        } break;
                    case (int)ClientChannel.Media:
                        {
                            apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetDisplayReport?fromDate={0}&toDate={1}&grouping={2}&userid={3}{4}",
                                startDate.ToString("MM/dd/yyyy"),
                                endDate.ToString("MM/dd/yyyy"),
                                grp,
                                userId,
                                param);
                        } break;
                    case (int)ClientChannel.Branding:
                        {
                            apiUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetBrandingReport?fromDate={0}&toDate={1}&grouping={2}&userid={3}{4}",
                                startDate.ToString("MM/dd/yyyy"),
                                endDate.ToString("MM/dd/yyyy"),
                                grp,
                                userId,
                                param);
                        } break;
                }

                HttpClient client = new HttpClient();
                client.BaseAddress = new Uri(apiUrl);

                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

                HttpResponseMessage response = client.GetAsync(string.Empty).Result;  // Blocking call! Program will wait here until a response is received or a timeout occurs.
                if (response.IsSuccessStatusCode)
                {
                    var culture = new CultureInfo("en-US");

                    var data = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();

                    // Grouping 5 for the three accounts gives one model per API row, with
                    // IPCountry as the region code. This is what the map's CSV reads.
                    if ((userId == (int)PartnerAccount.Garneza || userId == (int)PartnerAccount.BraritoKSA || userId == (int)PartnerAccount.Ixvonex) && grp == 5)
                    {
                        model = data.Select(x => new MetricModel
                        {
                            ReportDate = x.Date,
                            RegionCode = x.IPCountry,
                            Click = x.TotalClicks ?? 0,
                            ClickSale = x.PostClickSales ?? 0,
                            ViewSale = x.PostViewSale ?? 0,
                            Impression = x.Impression ?? 0,
                            Sale = x.TotalSales ?? 0,
                            CR = x.TotalClicks == 0 || x.TotalClicks == null ? 0 : (decimal)(x.TotalSales ?? 0) / x.TotalClicks.Value * 100,
                            CTR = x.Impression == 0 || x.Impression == null ? 0 : (decimal)(x.TotalClicks ?? 0) / x.Impression.Value * 100
                        }).ToList();
                    }
                    else if ((userId == (int)PartnerAccount.Garneza || userId == (int)PartnerAccount.BraritoKSA || userId == (int)PartnerAccount.Ixvonex) && grp == 1 && !regional)
                    {
                        AnalyticsService dbService = new AnalyticsService();
                        List<IxvonexModel> dailyCtr = dbService.GetIxvonexExcelData(data.Select(x => x.Date));

                        model = data.Select(x => new MetricModel
                        {
                            ReportDate = x.Date,
                            RegionCode = x.RegionCode,
                            Click = (int)(dailyCtr.Where(m => m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.ctr_daily).FirstOrDefault() * x.Impression / 100),
                            ClickSale = x.PostClickSales ?? 0,
                            ViewSale = x.PostViewSale ?? 0,
                            Impression = x.Impression ?? 0,
                            Sale = userId == 12349 ? (x.PostViewSale ?? 0) + (x.PostClickSales ?? 0) : x.Sales ?? 0,
                            CR = (x.TotalClicks ?? 0) == 0 ? 0 : (decimal)(x.TotalSales ?? 0) / x.TotalClicks.Value * 100,
                            CTR = (x.Impression ?? 0) == 0 ? 0 : (decimal)(x.TotalClicks ?? 0) / x.Impression.Value * 100
                        }).ToList();
                    }
                    else if ((userId == (int)PartnerAccount.Normeno || userId == (int)PartnerAccount.NormenoB2B) && grp == 1)
                    {
                        model = data.GroupBy(m => m.Date).Select(g => new MetricModel
                        {
                            ReportDate = g.Key.Date,
                            RegionCode = "",
                            Click = g.Sum(m => m.TotalClicks ?? 0),
                            ClickSale = g.Sum(m => m.PostClickSales ?? 0),
                            ViewSale = g.Sum(m => m.PostViewSale ?? 0),
                            Impression = g.Sum(m => m.Impression ?? 0),
                            Sale = g.Sum(m => m.TotalSales ?? 0)
                        }).ToList();
                    }
                    else
                    {
                        model = data.Select(x => new MetricModel
                        {
                            ReportDate = x.Date,
                            RegionCode = x.RegionCode,
                            Click = x.TotalClicks ?? 0,
                            ClickSale = x.PostClickSales ?? 0,
                            ViewSale = x.PostViewSale ?? 0,
                            Impression = x.Impression ?? 0,
                            Sale = userId == (int)PartnerAccount.RenrilioPHP ? x.TotalSales ?? 0 : userId == 13220 ? x.ClientSales ?? 0 : x.TotalSales ?? 0,
                            CR = x.TotalClicks == 0 || x.TotalClicks == null ? 0 : (decimal)(x.TotalSales ?? 0) / x.TotalClicks.Value * 100,
                            CTR = x.Impression == 0 || x.Impression == null ? 0 : (decimal)(x.TotalClicks ?? 0) / x.Impression.Value * 100
                        }).ToList();
                    }
                }
            }
            catch (Exception)
            {

            }
            // Oldest first. LoadMonthlyDashboardData and LoadDistribution re-sort this newest
            // first themselves.
            return model.OrderBy(x => x.ReportDate).ToList();
        }

        #endregion
    }
}
