/*
 * Builds the data behind the analytics report grid: header rows, column definitions, filter and
 * grouping codes, and sales rows loaded from the report web API. GetColumns resolves the current
 * user and channel and hands them to GetColumnModels, which returns the columns for that channel
 * and report type. GetCacheReportData, GetCacheData and GetColumnModels share one pattern: build a
 * key, serve from HttpContext.Cache if present, otherwise load the data and store it for 160
 * seconds with absolute expiry. The string helpers map grid labels to field names, query-string
 * fragments and numeric grouping codes for the API calls.
 */
using Partner.GarreLia.Models;
using Partner.GarreLia.Service;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Web.Mvc;

namespace Partner.GarreLia.Controllers
{
    public partial class AnalyticsNewController : Controller
    {
        /// <summary>
        /// Builds a header row whose metric properties hold the column labels, looked up by each
        /// column's index; an index absent from colModel leaves that property null. ID and MainId
        /// both take lftId, and Name holds the group text.
        /// </summary>
        private FinalReportModel AddHeader(int selRow, string group, int lftId, int parent, List<ColModel> colModel)
        {
            var column = new FinalReportModel();
            column.Impression = colModel.Where(x => x.index == "Impression").Select(x => x.label).FirstOrDefault();
            column.Clicks = colModel.Where(x => x.index == "Clicks").Select(x => x.label).FirstOrDefault();
            column.CostCurrency = colModel.Where(x => x.index == "CostCurrency").Select(x => x.label).FirstOrDefault();
            column.Cost = colModel.Where(x => x.index == "Cost").Select(x => x.label).FirstOrDefault();
            column.CR = colModel.Where(x => x.index == "CR").Select(x => x.label).FirstOrDefault();
            column.PCSale = colModel.Where(x => x.index == "PCSale").Select(x => x.label).FirstOrDefault();
            column.PVSale = colModel.Where(x => x.index == "PVSale").Select(x => x.label).FirstOrDefault();
            column.VTR = colModel.Where(x => x.index == "VTR").Select(x => x.label).FirstOrDefault();
            column.TotalSales = colModel.Where(x => x.index == "TotalSales").Select(x => x.label).FirstOrDefault();
            column.Sales = colModel.Where(x => x.index == "Sales").Select(x => x.label).FirstOrDefault();
            column.CTR = colModel.Where(x => x.index == "CTR").Select(x => x.label).FirstOrDefault();
            column.CommissionType = colModel.Where(x => x.index == "CommissionType").Select(x => x.label).FirstOrDefault();
            column.CommissionValue = colModel.Where(x => x.index == "CommissionValue").Select(x => x.label).FirstOrDefault();
            column.CommissionCurrency = colModel.Where(x => x.index == "CommissionCurrency").Select(x => x.label).FirstOrDefault();
            column.Level = selRow;
            column.ID = lftId;
            column.MainId = lftId;
            column.ParentId = parent;
            column.FilterCode = "";
            column.Name = group;

            return column;
        }
        /// <summary>
        /// Maps a grouping field to its display caption; any other field, including an unknown one,
        /// yields an empty string.
        /// </summary>
        private string GetHeaderName(string grouping)
        {
            var name = string.Empty;
            switch (grouping)
            {
                case "PlacementId": name = "Domain"; break;
                case "TrafficSource": name = "Traffic Source"; break;
                case "ProgramCode": name = "Campaign"; break;
                case "RegionCode": name = "Region"; break;
                case "ReportDate": name = "Date"; break;
            }
            return name;
        }
        /// <summary>
        /// The key joins every argument with no separator, so channel 5, grouping 2, user 7, no
        /// filters and total true give "5" + both date strings + "27True". A null result is not
        /// cached, so the next call goes to the API again.
        /// </summary>
        private Tuple<List<FinalReportModel>, MetricModel> GetCacheReportData(int channelId, DateTime startDate, DateTime endDate, int grouping, int userId, string filters = "", bool total = true)
        {
            var key = string.Format("{0}{1}{2}{3}{4}{5}{6}", channelId, startDate.ToString("MMddyyy"), endDate.ToString("MMddyyy"), grouping, userId, filters,total);
            Tuple<List<FinalReportModel>, MetricModel> data = null;
            if (HttpContext.Cache.Get(key) == null)
            {
                data = this.LoadDefaultReportFromAPI(channelId, startDate, endDate, grouping, userId, filters,total);
                if (data != null)
                {
                    HttpContext.Cache.Add(key, data, null, DateTime.UtcNow.AddSeconds(160),
                                System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                // Reads the entry a second time rather than reusing the first lookup, so it can be
                // null if the entry expired between the two reads.
                data = (Tuple<List<FinalReportModel>, MetricModel>)HttpContext.Cache.Get(key);
            }
            return data;
        }
        /// <summary>
        /// Key is built from user, channel, the three groupings, the dates and the three
        /// selections; only a non-null result from AnalyticsService is cached.
        /// </summary>
        private List<ReportDtoModel> GetCacheData(string frtGrp, string scdGrp, string thdGrp, DateTime startDate, DateTime endDate, string selectedDom, string selectedReg, string selectedProgram, int selRow, int uId, int cId)
        {
            var key = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}", uId.ToString(), cId.ToString(), frtGrp, scdGrp, thdGrp, "", startDate.ToString("MMddyyy"), endDate.ToString("MMddyyy"), selectedDom, selectedReg, selectedProgram);
            var data = new List<ReportDtoModel>();
            AnalyticsService service = new AnalyticsService();
            if (HttpContext.Cache.Get(key) == null)
            {
                data = service.GetDefaultReport(frtGrp, scdGrp, thdGrp, startDate, endDate, selectedReg, selectedProgram, selRow, uId, cId);

                if (data != null)
                {
                    HttpContext.Cache.Add(key, data, null, DateTime.UtcNow.AddSeconds(160),
                                System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                data = (List<ReportDtoModel>)HttpContext.Cache.Get(key);
            }
            return data;
        }

        #region [ GET SINGLE REPORT DATA ]
        /// <summary>
        /// An empty cId means channel 0; any other value must parse as an integer or int.Parse
        /// throws.
        /// </summary>
        public ActionResult GetColumns(string cId = "", string reportType = "", string headerName = "")
        {
            var columns = new List<ColModel>();

            int uId = user.GetUserData().UserId;
            int channelId = cId == "" ? 0 : int.Parse(cId);
            columns = GetColumnModels(uId, channelId, reportType, headerName);

            return Json(columns, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Turns a grid label into its API field name; labels other than Campaign, Region and Date
        /// return an empty string.
        /// </summary>
        private string GetFilter(string id)
        {
            var field = string.Empty;
            switch (id)
            {
                case "Campaign": field = "ProgramCode"; break;
                case "Region": field = "RegionCode"; break;
                case "Date": field = "ReportDate"; break;
            }
            return field;
        }
        /// <summary>
        /// Builds the query-string fragment that drills into one row. For Campaign and Region, camp
        /// or reg is appended directly after id. For Date, hyphens become slashes and the same day
        /// is used as both fromDate and toDate, which LoadSalesReportFromAPI then uses instead of
        /// its own range. Unknown names add nothing.
        /// </summary>
        private string AddFilter(string name, string id, string camp, string reg)
        {
            string filters = string.Empty;
            switch (name)
            {
                case "Campaign": filters = "&programcode=" + id + camp; break;
                case "Region": filters = "&regionCode=" + id + reg; break;
                case "TrafficSource": filters = "&traffic=" + id; break;
                case "Date": filters = string.Format("&fromDate={0}&toDate={1}", id.Replace('-', '/'), id.Replace('-', '/')); break;
                case "IpCountry": filters = "&ipCountry=" + id; break;
            }
            return filters;
        }
        /// <summary>
        /// Numeric grouping codes for the API. Domain and TrafficSource share code 4, and any
        /// unmatched label gives 0.
        /// </summary>
        private int GetGrouping(string id)
        {
            var grouping = 0;
            switch (id)
            {
                case "Campaign": grouping = 2; break;
                case "Region": grouping = 3; break;
                case "Domain":
                case "TrafficSource": grouping = 4; break;
                case "Date": grouping = 1; break;
                case "IpCountry": grouping = 5; break;
                case "Refferal": grouping = 6; break;
            }
            return grouping;
        }
        #endregion
        #region [ GET API DATA ]

        private List<ColModel> GetColumnModels(int userId, int channelId, string reportType, string headerName)
        {
            var data = new List<ColModel>();
            ClientService service = new ClientService();
            // The configuration is cached per user across all channels and report types; the
            // channel and report-type filter runs after the cache lookup.
            var cacheKey = string.Format("ReportConfiguration_{0}", userId.ToString());
            if (HttpContext.Cache.Get(cacheKey) == null)
            {
                data = service.GetReportConfiguration(userId);
                if (data != null)
                {
                    HttpContext.Cache.Add(cacheKey, data, null, DateTime.UtcNow.AddSeconds(160),
                                System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                data = (List<ColModel>)HttpContext.Cache.Get(cacheKey);
            }

            if (headerName != "")
            {
                headerName = headerName == "TrafficSource" ? "Traffic Source" : headerName;
                // Swaps in a new ColModel only for the Name column, copying every other field and
                // replacing the label, so the objects held in the cache keep their original label.
                data = data.Select(s => s.index != "Name" ? s : new ColModel { ReportType = s.ReportType, ChannelId = s.ChannelId, name = s.name, index = s.index, label = headerName, width = s.width, align = s.align, key = s.key, hidden = s.hidden, Order = s.Order }).ToList();
            }

            // Matching is exact on both ChannelId and ReportType; no match returns an empty list.
            return data.Where(m => m.ChannelId == channelId && m.ReportType == reportType).ToList();
        }

        private List<FinalReportModel> LoadSalesReportFromAPI(DateTime startDate, DateTime endDate, int userId, string filters = "")
        {
            var reports = new List<FinalReportModel>();
            // For these two user ids the start date is raised to a fixed minimum and never
            // lowered.
            if (userId == 13060 || userId == 13253)
            {
                startDate = startDate > new DateTime(2017, 11, 1) ? startDate : new DateTime(2017, 11, 1);
            }

            // Filters that already carry fromDate (from a Date drill-down) replace the
            // startdate/enddate range. The Contains check is case-sensitive, so "&regionCode="
            // counts as present and no second empty one is appended.
            var query = filters.Contains("fromDate") ? filters : filters + string.Format("&startdate={0}&enddate={1}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"));
            query = query.Contains("region") ? query : query + "&regionCode=";
            var userinfo = user.GetUserData();
            string reportUrl = string.Format("{0}/api/report/GetSales?userid={1}{2}&programCode=&networkCode=", webApiUrl, userId, query);

            var client = new HttpClient();
            var hash = new Sha256HashService();
            client.BaseAddress = new Uri(reportUrl);
            client.DefaultRequestHeaders.Accept.Add(
                new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/xml"));
            // The Token header is the user name, a colon, then the hash from Sha256HashService of
            // user name, user id and user type id joined with no separator.
            client.DefaultRequestHeaders.Add("Token", userinfo.UserName + ":" + hash.GetStringSha256Hash(userinfo.UserName + userinfo.UserId + userinfo.UserTypeId));

            // Blocks on the request; a non-success status skips all mapping, so the method returns
            // an empty list with no total row.
            HttpResponseMessage response = client.GetAsync(string.Empty).Result;
            if (response.IsSuccessStatusCode)
            {
                CultureInfo enUS = new CultureInfo("en-US");
                var result = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                // Names are lowercased first because ToTitleCase leaves words written in capitals
                // unchanged, so "NORTH EAST" would stay as is.
                TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;

                var anyRow = result.Any();
                // One row per API record. Dates render as "dd.MM.yyyy ddd" for display, with a
                // "yyyy/MM/dd" copy for sorting. An empty OrderId becomes "N/A". A ConversionTime
                // of "1" gives "1 day", "3" gives "3 days", and null gives "". For user 13060
                // CommissionType shows "USD " plus commission × 1.17 (10 gives "USD 11.70"),
                // Commission gets an "EUR " prefix, and CostCurrency is the currency plus 3% of
                // the order value (200 gives 6.00).
                reports = result.Select(x => new FinalReportModel
                {
                    Date = x.Date.ToString("dd.MM.yyyy ddd", enUS),
                    DateSort = x.Date.ToString("yyyy/MM/dd", enUS),
                    ProgramName = textInfo.ToTitleCase(x.ProgramName.ToLower()),
                    RegionName = textInfo.ToTitleCase(x.RegionName.ToLower()),
                    OrderId = x.OrderId == "" ? "N/A" : x.OrderId,
                    Amount = (x.OrderValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")),
                    TimeToConversion = x.ConversionTime != null ? x.ConversionTime == "1" ? x.ConversionTime + " day" : x.ConversionTime + " days" : "",
                    CommissionType = (userId == 13060) ? "USD " + ((x.CommissionValue ?? 0) * 1.17M).ToString("#,0.00", new CultureInfo("en-US")) : x.CommissionType,
                    Commission = (x.CommissionValue != null) ? (userId == 13060) ? "EUR " + (x.CommissionValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")) : (x.CommissionValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")) : "",
                    CostCurrency = (userId == 13060) ? x.CommissionCurrency + " " + ((x.OrderValue ?? 0) * 0.03M).ToString("#,0.00", new CultureInfo("en-US")) : x.CommissionCurrency
                }).ToList();

                // Appended after the detail rows, so the total is always last. With no records,
                // Amount is "", Commission is "0.00" and CostCurrency takes the first currency,
                // which is null; for user 13060 it becomes " 0.00". Amount uses the invariant
                // culture while the other figures use en-US.
                reports.Add(new FinalReportModel
                {
                    Name = "Total",
                    Date = "Total",
                    ProgramName = "",
                    RegionName = "",
                    OrderId = "",
                    Amount = anyRow ? result.Sum(x => x.OrderValue ?? 0).ToString("#,0.00", CultureInfo.InvariantCulture) : "",
                    Commission = anyRow ? (userId == 13060) ? "EUR " + result.Sum(x => x.CommissionValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")) : result.Sum(x => x.CommissionValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")) : "0.00",
                    CostCurrency = (userId == 13060) ? result.Select(x => x.CommissionCurrency).FirstOrDefault() + " " + (result.Sum(x => x.OrderValue ?? 0) * 0.03M).ToString("#,0.00", CultureInfo.InvariantCulture) : result.Select(x => x.CommissionCurrency).FirstOrDefault(),
                    FilterCode = ""
                });
            }
            // Always non-null: either the mapped rows plus the total, or the empty list created at
            // the start.
            return reports;
        }
        #endregion
    }
}
