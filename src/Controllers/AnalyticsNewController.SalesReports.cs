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
    [Authorize]
    public partial class AnalyticsNewController : Controller
    {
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
            string filter = filters.Contains("fromDate") ? filters : filters + "&startdate=" + startDate.ToString("MM/dd/yyyy") + "&enddate=" + endDate.ToString("MM/dd/yyyy");
            string url = string.Empty;
            UserModel userInfo = user.GetUserData();
            url = string.Format("{0}/api/report/GetViewSales?userid={1}{2}&programCode=&regionCode=&networkCode=", webApiUrl, userId, filter);
            HttpClient client = new HttpClient();
            Sha256HashService hash = new Sha256HashService();

            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
            client.DefaultRequestHeaders.Add("Token", userInfo.UserName + ":" + hash.GetStringSha256Hash(userInfo.UserName + Convert.ToString(userInfo.UserId) + Convert.ToString(userInfo.UserTypeId)));
            HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                CultureInfo culture = new CultureInfo("en-US");
                List<ReportAPIModel> addatas = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                TextInfo myTI = new CultureInfo("en-US", false).TextInfo;
                bool maxData = addatas.Any();
                data = addatas.Select(x => new FinalReportModel
                {
                    Date = x.Date.ToString("dd.MM.yyyy ddd", culture),
                    DateSort = x.Date.ToString("yyyy/MM/dd", culture),
                    ProgramName = myTI.ToTitleCase(x.ProgramName.ToLower()),
                    RegionName = myTI.ToTitleCase(x.RegionName.ToLower()),
                    OrderId = x.OrderId == "" ? "N/A" : x.OrderId,
                    Amount = (x.OrderValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")),
                    TimeToConversion = x.ConversionTime != null ? x.ConversionTime == "1" ? x.ConversionTime + " day" : x.ConversionTime + " days" : "",
                    CommissionType = x.CommissionType,
                    CostCurrency = x.isLocalcurrency != null && x.isLocalcurrency == false ? (userId == 12349 ? x.CommissionCurrency : x.CovertedCurrency) : x.CommissionCurrency,
                    Commission = x.CommissionValue != null ? Convert.ToDecimal(x.CommissionValue).ToString("#,0.00", new CultureInfo("en-US")) : "",
                    CustomerType = x.ReportType == null ? "" : (Convert.ToBoolean(x.ReportType) == true ? "New" : "Old")
                }).ToList();

                data.Add(new FinalReportModel
                {
                    Name = "Total",
                    Date = "Total",
                    ProgramName = "",
                    RegionName = "",
                    OrderId = "",
                    Amount = maxData ? addatas.Sum(x => x.OrderValue ?? 0M).ToString("#,0.00", CultureInfo.InvariantCulture) : "",
                    Commission = maxData ? addatas.Sum(x => x.CommissionValue ?? 0M).ToString("#,0.00", new CultureInfo("en-US")) : "0.00",
                    CostCurrency = addatas.Select(x => x.CommissionCurrency).FirstOrDefault(),
                    FilterCode = ""
                });
            }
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
            string filter = filters.Contains("fromDate") ? filters : filters + "&fromDate=" + startDate.ToString("MM/dd/yyyy") + "&toDate=" + endDate.ToString("MM/dd/yyyy");
            string url = string.Empty;
            url = System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/getClientData?grouping=1&userid=" + userId + filter;

            HttpClient client = new HttpClient();

            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

            HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                CultureInfo culture = new CultureInfo("en-US");
                List<ReportAPIModel> addatas = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                TextInfo myTI = new CultureInfo("en-US", false).TextInfo;

                bool maxData = addatas.Any();
                data = addatas.Select(x => new FinalReportModel
                {
                    Date = x.Date.ToString("dd.MM.yyyy ddd", culture),
                    DateSort = x.Date.ToString("yyyy/MM/dd", culture),
                    ProgramName = myTI.ToTitleCase(x.ProgramName.ToLower()),
                    RegionName = myTI.ToTitleCase(x.RegionName.ToLower()),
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
            bool maxData = (endDate - startDate).TotalDays > 60 ? true : false;
            string filter = filters.Contains("fromDate") ? filters : filters + "&fromDate=" + startDate.ToString("MM/dd/yyyy") + "&toDate=" + endDate.ToString("MM/dd/yyyy");
            string url = string.Empty;
            url = System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/clientapi/GetCommissionReport?userid=" + userId + filter;
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

            HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                CultureInfo culture = new CultureInfo("en-US");
                List<ReportAPIModel> addatas = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                TextInfo myTI = new CultureInfo("en-US", false).TextInfo;
                data = addatas.Select(x => new FinalReportModel
                {
                    Date = !maxData ? x.Date.ToString("dd.MM.yyyy ddd", culture) : myTI.ToTitleCase(x.Date.ToString("MMM yyyy", culture)),
                    DateSort = x.Date.ToString("yyyy/MM/dd", culture),
                    DateSorting = x.Date,
                    RegionName = myTI.ToTitleCase(x.RegionName.ToLower()),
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
            ReferralModel typeModels = new ReferralModel();
            UserModel userInfo = user.GetUserData();


            DateTime impressionDate = date != "" ? DateTime.Parse(date, new CultureInfo("en-US", false)) : DateTime.UtcNow;
            DateTime impressionEDate = date != "" ? DateTime.Parse(date, new CultureInfo("en-US", false)) : DateTime.UtcNow;

            programCode = userInfo.UserId == 2680 || userInfo.UserId == 12988 || userInfo.UserId == 12991 ? "abb" : userInfo.UserId == 12349 ? "uni" :
                            userInfo.UserId == 13076 ? "cha" : userInfo.UserId == 13061 ? "zvm" : userInfo.UserId == 13063 ? "blu" : userInfo.UserId == 12708 ? "tve" : "laz";
            UserModel userData = user.GetUserData();

            List<DropDownModel> data = new List<DropDownModel>();
            string url = string.Empty;
            url = string.Format("{0}/api/Common/GetReferralDomain?pageId={1}&impressionDate={2}&programCode={3}&impressionEDate={4}", webApiUrl, pageId, impressionDate.ToString("MM/dd/yyyy"), programCode, impressionEDate.ToString("MM/dd/yyyy"));

            Sha256HashService hash = new Sha256HashService();
            HttpClient client = new HttpClient();
            client.BaseAddress = new Uri(url);
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
            client.DefaultRequestHeaders.Add("Token", userData.UserName + ":" + hash.GetStringSha256Hash(userData.UserName + Convert.ToString(userData.UserId) + Convert.ToString(userData.UserTypeId)));


            HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                CultureInfo culture = new CultureInfo("en-US");
                List<DropDownAPIModel> addatas = response.Content.ReadAsAsync<IEnumerable<DropDownAPIModel>>().Result.ToList();
                data = addatas.Select(x => new DropDownModel
                {
                    Value = x.Referral.Contains("http:") ? x.Referral : "http://" + x.Referral,
                    Key = x.Referral
                }).ToList();
            }
            typeModels.ReferralReport = data;
            return PartialView("ReferralReport", typeModels);
        }

        #endregion Referral
    }
}
