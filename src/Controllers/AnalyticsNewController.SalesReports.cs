/*
 * Builds the sales, conversion and commission report rows and the referral-domain dropdown for the
 * analytics controller by calling remote report APIs over HTTP and reshaping their rows into
 * display strings. Each loader builds a query string from the date range or a caller-supplied
 * filter string, sends a blocking GET that asks for XML, and maps the rows only when the status is
 * a success; otherwise it returns an empty list. The view-sales and referral calls read the
 * current user from the shared UserService field and send a Token header built from that user.
 * Only the view-sales loader appends a summary Total row.
 */
using Partner.GarreLia.Models;
using Partner.GarreLia.Service;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Mvc;

namespace Partner.GarreLia.Controllers
{
    public partial class AnalyticsNewController : Controller
    {
        /// <summary>
        /// Shared per controller instance; its GetUserData result supplies the identity used for
        /// the Token header and, in the referral action, the program code.
        /// </summary>
        UserService user = new UserService();
        /// <summary>
        /// web api urls
        /// </summary>
        public string webApiUrl = System.Configuration.ConfigurationManager.AppSettings["webapiUrl"];

        #region Analytics

        /// <summary>
        /// Load View Sales Report
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        private List<FinalReportModel> LoadViewSalesReportFromAPI(DateTime startDate, DateTime endDate, int userId, String filters = "")
        {
            List<FinalReportModel> data = new List<FinalReportModel>();
            // A filter string containing "fromDate" is used unchanged and the date arguments are
            // ignored; any other string, including the empty default, gets startdate and enddate
            // appended in MM/dd/yyyy form.
            string filter = filters.Contains("fromDate") ? filters : filters + "&startdate=" + startDate.ToString("MM/dd/yyyy") + "&enddate=" + endDate.ToString("MM/dd/yyyy");
            string url = string.Empty;
            UserModel userInfo = user.GetUserData();
            // The filter is spliced right after the user id, so it must start with "&"; the empty
            // programCode, regionCode and networkCode parameters always follow it.
            url = string.Format("{0}/api/report/GetViewSales?userid={1}{2}&programCode=&regionCode=&networkCode=", webApiUrl, userId, filter);
            HttpClient client = new HttpClient();
            Sha256HashService hash = new Sha256HashService();

            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
            // The header value is the user name, a colon, then the SHA-256 hash of user name, user
            // id and user type id joined with no separator; for name u1, id 5 and type 2 the
            // hashed input is "u15 2" without the space.
            client.DefaultRequestHeaders.Add("Token", userInfo.UserName + ":" + hash.GetStringSha256Hash(userInfo.UserName + Convert.ToString(userInfo.UserId) + Convert.ToString(userInfo.UserTypeId)));
            // Blocks the calling thread until the response arrives; the empty relative URI makes
            // the request go to BaseAddress itself.
            HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                // A fixed en-US culture keeps the day abbreviation in "dd.MM.yyyy ddd" in English
                // whatever the server culture is; DateSort uses yyyy/MM/dd so a plain string sort
                // puts rows in date order.
                CultureInfo culture = new CultureInfo("en-US");
                List<ReportAPIModel> rows = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                // ToTitleCase leaves all-capital words unchanged, so names are lower-cased first:
                // "NORTH REGION" becomes "North Region".
                TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
                // Taken before the mapping so the Total row can tell an empty result from one
                // whose sums are zero.
                bool anyRow = rows.Any();
                // An empty OrderId shows as "N/A"; ConversionTime "1" becomes "1 day", "3" becomes
                // "3 days", and null becomes an empty string. When isLocalcurrency is explicitly
                // false the converted currency is shown, except for user id 12349, which keeps the
                // commission currency.
                data = rows.Select(x => new FinalReportModel
                {
                    Date = x.Date.ToString("dd.MM.yyyy ddd", culture),
                    DateSort = x.Date.ToString("yyyy/MM/dd", culture),
                    ProgramName = textInfo.ToTitleCase(x.ProgramName.ToLower()),
                    RegionName = textInfo.ToTitleCase(x.RegionName.ToLower()),
                    OrderId = x.OrderId == "" ? "N/A" : x.OrderId,
                    Amount = (x.OrderValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")),
                    TimeToConversion = x.ConversionTime != null ? x.ConversionTime == "1" ? x.ConversionTime + " day" : x.ConversionTime + " days" : "",
                    CommissionType = x.CommissionType,
                    CostCurrency = x.isLocalcurrency != null && x.isLocalcurrency == false ? (userId == 12349 ? x.CommissionCurrency : x.CovertedCurrency) : x.CommissionCurrency,
                    Commission = x.CommissionValue != null ? Convert.ToDecimal(x.CommissionValue).ToString("#,0.00", new CultureInfo("en-US")) : "",
                    CustomerType = x.ReportType == null ? "" : (Convert.ToBoolean(x.ReportType) == true ? "New" : "Old")
                }).ToList();

                // Appended after the data rows, so it is always last. With no rows Amount is
                // empty, Commission is "0.00" and CostCurrency is null; otherwise both are sums
                // with null values counted as 0, and the currency is taken from the first row.
                data.Add(new FinalReportModel
                {
                    Name = "Total",
                    Date = "Total",
                    ProgramName = "",
                    RegionName = "",
                    OrderId = "",
                    Amount = anyRow ? rows.Sum(x => x.OrderValue ?? 0M).ToString("#,0.00", CultureInfo.InvariantCulture) : "",
                    Commission = anyRow ? rows.Sum(x => x.CommissionValue ?? 0M).ToString("#,0.00", new CultureInfo("en-US")) : "0.00",
                    CostCurrency = rows.Select(x => x.CommissionCurrency).FirstOrDefault(),
                    FilterCode = ""
                });
            }
            // A failed status returns an empty list with no Total row.
            return data;
        }

        /// <summary>
        /// Load Conversion Sales Report
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        private List<FinalReportModel> LoadConversionSalesReportFromAPI(DateTime startDate, DateTime endDate, int userId, String filters = "")
        {
            List<FinalReportModel> data = new List<FinalReportModel>();
            // Same rule as the view-sales loader, but the appended parameters are fromDate and
            // toDate, so a filter built here also passes the "fromDate" test unchanged when
            // reused.
            string filter = filters.Contains("fromDate") ? filters : filters + "&fromDate=" + startDate.ToString("MM/dd/yyyy") + "&toDate=" + endDate.ToString("MM/dd/yyyy");
            // Goes to the MasterApi setting rather than webApiUrl, sends no Token header, and
            // always asks for grouping=1.
            string url = System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/getClientData?grouping=1&userid=" + userId + filter;

            HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

            HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                CultureInfo culture = new CultureInfo("en-US");
                List<ReportAPIModel> rows = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;

                bool anyRow = rows.Any();
                // Same row mapping as the view-sales loader, but no Total row is added.
                data = rows.Select(x => new FinalReportModel
                {
                    Date = x.Date.ToString("dd.MM.yyyy ddd", culture),
                    DateSort = x.Date.ToString("yyyy/MM/dd", culture),
                    ProgramName = textInfo.ToTitleCase(x.ProgramName.ToLower()),
                    RegionName = textInfo.ToTitleCase(x.RegionName.ToLower()),
                    OrderId = x.OrderId == "" ? "N/A" : x.OrderId,
                    Amount = (x.OrderValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")),
                    TimeToConversion = x.ConversionTime != null ? x.ConversionTime == "1" ? x.ConversionTime + " day" : x.ConversionTime + " days" : "",
                    CommissionType = x.CommissionType,
                    CostCurrency = x.isLocalcurrency != null && x.isLocalcurrency == false ? (userId == 12349 ? x.CommissionCurrency : x.CovertedCurrency) : x.CommissionCurrency,
                    Commission = x.CommissionValue != null ? Convert.ToDecimal(x.CommissionValue).ToString("#,0.00", new CultureInfo("en-US")) : "",
                    CustomerType = x.ReportType == null ? "" : (Convert.ToBoolean(x.ReportType) == true ? "New" : "Old")
                }).ToList();
            }
            return data;
        }

        /// <summary>
        /// Load Commission Report From API
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="userId"></param>
        /// <param name="filters"></param>
        /// <returns></returns>
        private List<FinalReportModel> LoadCommissionReportFromAPI(DateTime startDate, DateTime endDate, int userId, String filters = "")
        {
            List<FinalReportModel> data = new List<FinalReportModel>();
            // Spans over 60 days switch the Date label to month granularity: a 30-day range shows
            // "dd.MM.yyyy ddd", a 61-day range shows the three-letter month and year.
            bool byMonth = (endDate - startDate).TotalDays > 60;
            string filter = filters.Contains("fromDate") ? filters : filters + "&fromDate=" + startDate.ToString("MM/dd/yyyy") + "&toDate=" + endDate.ToString("MM/dd/yyyy");
            string url = System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetCommissionReport?userid=" + userId + filter;
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

            HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                CultureInfo culture = new CultureInfo("en-US");
                List<ReportAPIModel> rows = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
                // DateSorting keeps the raw DateTime next to the string DateSort, so callers can
                // order month-labelled rows by real date.
                data = rows.Select(x => new FinalReportModel
                {
                    Date = !byMonth ? x.Date.ToString("dd.MM.yyyy ddd", culture) : textInfo.ToTitleCase(x.Date.ToString("MMM yyyy", culture)),
                    DateSort = x.Date.ToString("yyyy/MM/dd", culture),
                    DateSorting = x.Date,
                    RegionName = textInfo.ToTitleCase(x.RegionName.ToLower()),
                    CostCurrency = userId == 212 ? "USD" : x.CommissionCurrency,
                    Commission = x.CommissionValue != null ? Convert.ToDecimal(x.CommissionValue).ToString("#,0.00", new CultureInfo("en-US")) : "0.00"
                }).ToList();
            }
            return data;
        }

        #endregion Analytics

        #region Referral

        /// <summary>
        /// Load Referral Report
        /// </summary>
        /// <param name="pageId"></param>
        /// <param name="date"></param>
        /// <param name="programCode"></param>
        /// <returns></returns>
        public ActionResult LoadReferralReport(int pageId, string date, string programCode)
        {
            ReferralModel model = new ReferralModel();
            UserModel userInfo = user.GetUserData();


            // An empty date falls back to the current UTC time; otherwise it is parsed month-first
            // with en-US rules. Both dates come from the same input, so the request always covers
            // a single day.
            DateTime impressionDate = date != "" ? DateTime.Parse(date, new CultureInfo("en-US", false)) : DateTime.UtcNow;
            DateTime impressionEDate = date != "" ? DateTime.Parse(date, new CultureInfo("en-US", false)) : DateTime.UtcNow;

            // The programCode argument is always overwritten: listed user ids map to a fixed code
            // and every other user gets "laz".
            programCode = userInfo.UserId == 2680 || userInfo.UserId == 12988 || userInfo.UserId == 12991 ? "abb" : userInfo.UserId == 12349 ? "uni" :
                            userInfo.UserId == 13076 ? "cha" : userInfo.UserId == 13061 ? "zvm" : userInfo.UserId == 13063 ? "blu" : userInfo.UserId == 12708 ? "tve" : "laz";

            List<DropDownModel> data = new List<DropDownModel>();
            // Both dates are re-serialised as MM/dd/yyyy, so any time part from the parsed input
            // is dropped.
            string url = string.Format("{0}/api/Common/GetReferralDomain?pageId={1}&impressionDate={2}&programCode={3}&impressionEDate={4}", webApiUrl, pageId, impressionDate.ToString("MM/dd/yyyy"), programCode, impressionEDate.ToString("MM/dd/yyyy"));

            Sha256HashService hash = new Sha256HashService();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
            // Same Token header scheme as the view-sales request.
            client.DefaultRequestHeaders.Add("Token", userInfo.UserName + ":" + hash.GetStringSha256Hash(userInfo.UserName + Convert.ToString(userInfo.UserId) + Convert.ToString(userInfo.UserTypeId)));


            HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                CultureInfo culture = new CultureInfo("en-US");
                List<DropDownAPIModel> rows = response.Content.ReadAsAsync<IEnumerable<DropDownAPIModel>>().Result.ToList();
                data = rows.Select(x => new DropDownModel
                {
                    Value = x.Referral.Contains("http:") ? x.Referral : "http://" + x.Referral,
                    Key = x.Referral
                }).ToList();
            }
            // On a failed status the dropdown list is empty and the partial view still renders.
            model.ReferralReport = data;
            return PartialView("ReferralReport", model);
        }

        #endregion Referral
    }
}
