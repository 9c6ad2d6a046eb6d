/*
 * Builds the partner analytics report output as HTML: a full downloadable table, a header row for
 * a nested grouping level, and the child rows shown under an expanded parent row. Each public
 * action reads the current user's id and swaps it for another id depending on the channel before
 * any data is fetched. It then turns the comma-separated grouping list, the hyphen-joined date
 * range and the campaign and region filters into query-string filters. Rows come from report API
 * calls, either directly or through the shared load and cache helpers, and are turned into markup
 * by the table builders.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using Partner.GarreLia.Models;
using Partner.GarreLia.Service;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Partner.GarreLia.Controllers
{
    public partial class AnalyticsNewController : Controller
    {
        /// <summary>
        /// Returns the whole report as one HTML table. rId's first space-separated word chooses the
        /// loader, and an empty rId means "Default". A report code that matches no case leaves Data
        /// as ReportModel sets it.
        /// </summary>
        public MvcHtmlString DownloadReport(string cId = "", string rId = "", string Grp = "", string tdate = "", string dom = "", string camp = "", string reg = "")
        {
            ReportModel reportModel = new ReportModel();
            var userId = user.GetUserData().UserId;
            reportModel.Report = rId;
            // int.Parse throws if cId is not numeric; an empty cId becomes channel 0, and the
            // default report has no endpoint for channel 0.
            var channelId = cId == "" ? 0 : int.Parse(cId);
            // For user 570 only, channel 1 maps to user 3, channel 2 to 601 and channels 3 to 5 to
            // 828. RenderHeader and RenderChild repeat this mapping, so all three stay in step.
            if (userId == 570 && channelId == 1)
            {
                userId = 3;
            }
            if (userId == 570 && channelId == 2)
            {
                userId = 601;
            }
            if (userId == 570 && (channelId == 3 || channelId == 4 || channelId == 5))
            {
                userId = 828;
            }
            // Empty entries are dropped, so "Date,,Region" counts as two groups.
            var group = Grp.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            string firstGroup = group.Count() > 0 ? group[0] : "Date";
            string secondGroup = group.Count() > 1 ? group[1] : "";
            string thirdGroup = group.Count() > 2 ? group[2] : "";
            // Maps grouping names to the numeric codes the loaders take: "Date" is 1, "Region" is
            // 3, and any other name is 2. For example, "Program,Date" becomes {2, 1}. With no
            // groups the result is {1}, a date grouping.
            int[] grp = group.Count() > 0 ? group.Select(x => (x == "Date" ? 1 : (x == "Region" ? 3 : 2))).ToArray() : new int[] { 1 };
            // tdate is expected as two en-US dates joined by "-", so the dates themselves cannot
            // contain hyphens. A single date is both ends.
            var arrDate = tdate.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            DateTime sd = tdate != "" ? DateTime.Parse(arrDate[0], new CultureInfo("en-US", false)) : DateTime.Now;
            DateTime ed = tdate != "" ? DateTime.Parse(arrDate[arrDate.Length - 1], new CultureInfo("en-US", false)) : DateTime.Now;
            // Uses the same count as group but never lets it drop below one, so an empty Grp still
            // reports one grouping level.
            int groupCount = group.Count() == 0 ? 1 : group.Count();
            var reportCode = rId == "" ? "Default" : rId.Split(new char[] { ' ' })[0];
            reportModel.colModel = GetColumnModels(userId, channelId, reportCode, firstGroup);

            var qs = new StringBuilder();
            // Values are URL-escaped and each one starts with "&", so the string can be appended
            // straight onto a URL that already has a query.
            if (camp != "")
                qs.AppendFormat("&programcode={0}", Uri.EscapeDataString(camp));
            if (reg != "")
                qs.AppendFormat("&regioncode={0}", Uri.EscapeDataString(reg));
            reportModel.ReportGrouping = groupCount;
            // The match ignores case here, while RenderChild matches rId exactly.
            switch (reportCode.ToLower())
            {
                case "default":
                    reportModel.Data = DefaultReportForDownload(channelId, sd, ed, grp, userId, qs.ToString());
                    break;
                case "sales":
                    reportModel.Data = LoadSalesReportFromAPI(sd, ed, userId, qs.ToString());
                    break;
                case "commission":
                    reportModel.Data = LoadCommissionReportFromAPI(sd, ed, userId, qs.ToString());
                    break;
                case "inventory":
                    // The inventory loader gets only the first grouping code, so any second or
                    // third groups do not change its data.
                    reportModel.Data = LoadInventoryReportFromAPI(sd, ed, grp[0], userId, qs.ToString());
                    break;
                case "viewsale":
                    reportModel.Data = LoadViewSalesReportFromAPI(sd, ed, userId, qs.ToString());
                    break;
            }
            var tableDownload = CreateTableDownload(reportModel.colModel, reportModel.Data, reportModel.Report, 1, group);
            string html = tableDownload.ToString();

            return new MvcHtmlString(html);
        }


        /// <summary>
        /// Fetches default-report rows for one channel and formats each value as display text.
        /// Returns an empty list for an unknown channel or a failed HTTP response.
        /// </summary>
        List<FinalReportModel> DefaultReportForDownload(int channelId, DateTime startDate, DateTime endDate, int[] grouping, int userId, string filters = "")
        {
            int frtGrp = grouping.Count() > 0 ? grouping[0] : 1, secGrp = grouping.Count() > 1 ? grouping[1] : 0, trdGrp = grouping.Count() > 2 ? grouping[2] : 0;
            var ls = new List<FinalReportModel>();
            // If the caller's filters already carry "fromDate", they are used unchanged. Otherwise
            // the start and end dates are appended in month/day/year order.
            var f = filters.Contains("fromDate") ? filters : filters + string.Format("&fromDate={0}&toDate={1}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"));
            var requestUrl = string.Empty;
            // Channels 3, 4 and 5 share one endpoint. Any other channel has no endpoint and gives
            // no rows.
            switch (channelId)
            {
                case 1:
                    // The base comes from the "ReportApi" app setting, and the user id is the
                    // first query parameter. That is why the filters, which all start with "&",
                    // can follow it directly.
                    requestUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetClientDataDownload?userid={0}", userId);
                    break;
                case 2:
                    requestUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetProspectiveDataDownload?userid={0}", userId);
                    break;
                case 3:
                    requestUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetDisplayDataDownload?userid={0}", userId);
                    break;
                case 4:
                    requestUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetDisplayDataDownload?userid={0}", userId);
                    break;
                case 5:
                    requestUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetDisplayDataDownload?userid={0}", userId);
                    break;
            }
            if (requestUrl == string.Empty)
            {
                return ls;
            }
            var client = new HttpClient();
            // The full URL, query included, becomes the base address, and GetAsync(string.Empty)
            // then requests exactly that address.
            client.BaseAddress = new Uri(string.Format("{0}{1}", requestUrl, f));
            TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
            // Asks for XML, so ReadAsAsync has to deserialize an XML body into ReportAPIModel
            // items.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));
            // .Result blocks the request thread until the API answers; nothing here sets a
            // timeout.
            var result = client.GetAsync(string.Empty).Result;
            if (result.IsSuccessStatusCode)
            {
                var enUS = new CultureInfo("en-US");
                // A body that cannot be deserialized throws here rather than giving an empty list.
                var lstRslt = result.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                if (lstRslt != null)
                {
                    // Name and FirstGroup use the same expression. FilterCode formats dates with
                    // hyphens, while FirstGroupCode uses slashes, and callers depend on each form.
                    // A null count shows as "0". Rates are percentages with two decimals: for
                    // example, 5 sales over 200 clicks gives "2.50 %", and a zero or null divisor
                    // gives "0.00 %". A null commission counts as 0. For user 12349, Cost gets a fixed "EUR" suffix; otherwise it
                    // is prefixed with the symbol for the row's commission currency.
                    ls = lstRslt.Select(x => new FinalReportModel()
                    {
                        Name = frtGrp == 3 ? FirstCharToUpper(x.RegionName.ToLower()) : (frtGrp == 2 ? FirstCharToUpper(x.ProgramName.ToLower()) : x.Date.ToString("dd.MM.yyyy ddd", enUS)),
                        ProgramName = textInfo.ToTitleCase(x.ProgramName.ToLower()),
                        RegionName = textInfo.ToTitleCase(x.RegionName.ToLower()),
                        Date = x.Date.ToString("dd.MM.yyyy ddd", enUS),
                        FilterCode = frtGrp == 3 ? x.RegionCode.Trim() : (frtGrp == 2 ? x.ProgramCode.Trim() : x.Date.ToString("MM-dd-yyyy", enUS)),
                        Clicks = x.TotalClicks != null ? x.TotalClicks.Value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) : "0",
                        Impression = x.Impression != null ? x.Impression.Value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) : "0",
                        PCSale = x.PostClickSales != null ? x.PostClickSales.Value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) : "0",
                        PVSale = x.PostViewSale != null ? x.PostViewSale.Value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) : "0",
                        Sales = x.TotalSales != null ? x.TotalSales.Value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) : "0",
                        CR = x.TotalClicks != null && x.TotalClicks != 0 ? ((decimal)(x.TotalSales ?? 0) / x.TotalClicks.Value * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                        CTR = x.Impression != null && x.Impression != 0 ? ((decimal)(x.TotalClicks ?? 0) / x.Impression.Value * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                        VTR = x.Impression != null && x.Impression != 0 ? ((decimal)(x.PostViewSale ?? 0) / x.Impression.Value * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                        Cost = userId == 12349 ? (x.CommissionValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")) + " EUR" : GetCurrencySymbol(x.CommissionCurrency) + (x.CommissionValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")),
                        TotalSales = x.TotalSales != null ? x.TotalSales.Value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture) : "0",

                        CostCurrency = userId == 12349 ? "EUR" : x.CommissionCurrency,
                        FirstGroup = frtGrp == 3 ? FirstCharToUpper(x.RegionName.ToLower()) : (frtGrp == 2 ? FirstCharToUpper(x.ProgramName.ToLower()) : x.Date.ToString("dd.MM.yyyy ddd", enUS)),
                        FirstGroupCode = frtGrp == 3 ? x.RegionCode.Trim() : (frtGrp == 2 ? x.ProgramCode.Trim() : x.Date.ToString("MM/dd/yyyy", enUS)),
                        MainId = 1
                    }).ToList();
                }
            }
            // Counts use "#,0" with the invariant culture, so 12345 becomes "12,345". Date names
            // use day.month.year followed by the abbreviated English weekday.
            return ls;
        }


        /// <summary>
        /// Builds one bold header row for a nested grouping level. sRow is one-based and becomes a
        /// zero-based index into the grouping list, while an empty sRow gives index 1.
        /// </summary>
        public MvcHtmlString RenderHeader(string cId = "", string pId = "", string sRow = "", string Grp = "", string tdate = "", string rId = "", string camp = "", string reg = "")
        {
            var userId = user.GetUserData().UserId;
            var channelId = cId == "" ? 0 : int.Parse(cId);
            if (userId == 570 && channelId == 1)
            {
                userId = 3;
            }
            if (userId == 570 && channelId == 2)
            {
                userId = 601;
            }
            if (userId == 570 && (channelId == 3 || channelId == 4 || channelId == 5))
            {
                userId = 828;
            }
            // For example, sRow "2" gives subRow 1, which picks group[1] and the lighter grey
            // background, and sRow "3" gives 2, which picks group[2] and the darker grey. Any
            // other value gets no background.
            int subRow = sRow == "" ? 1 : int.Parse(sRow) - 1;
            var group = Grp.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // An index past the end of the grouping list throws here.
            string firstGroup = group.Count() > 0 ? group[subRow] : "Date";
            var colModel = GetColumnModels(userId, channelId, rId, firstGroup);
            TagBuilder tableHeader = new TagBuilder("tr");
            tableHeader.MergeAttribute("class", "header-dbclick");
            var levelStyle = subRow == 1 ? "background: rgb(241, 241, 241);" : (subRow == 2 ? "background: rgb(227, 227, 227);" : "");
            tableHeader.MergeAttribute("style", "border-top: 1px solid #ccc; border-top-style: solid;font-weight:bold;" + levelStyle);
            StringBuilder cells = new StringBuilder();


            // Only visible columns are written, in ascending Order, so the header lines up with
            // rows built from the same column models.
            foreach (ColModel i in colModel.OrderBy(m => m.Order))
            {
                if (!i.hidden)
                {
                    TagBuilder header = new TagBuilder("td");
                    // SetInnerText HTML-encodes the label, so markup characters in a label show up
                    // as text.
                    header.SetInnerText(i.label);
                    switch (i.index)
                    {
                        // The grouping column alone gets a fixed 12% width and the id
                        // "groupingCol", and VTR gets "vtrCol". Other columns have no id.
                        case "Name":
                            header.MergeAttribute("id", "groupingCol");
                            header.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;width: 12%;padding:8px;text-align: center;vertical-align: middle;"));
                            break;
                        case "VTR":
                            header.MergeAttribute("id", "vtrCol");
                            header.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;padding:8px;text-align: center;vertical-align: middle;"));
                            break;
                        default:
                            header.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;padding:8px;text-align: center;vertical-align: middle;"));
                            break;
                    }

                    cells.AppendLine(header.ToString());
                }
            }

            tableHeader.InnerHtml = cells.ToString();
            MvcHtmlString html = new MvcHtmlString(tableHeader.ToString());
            return html;
        }

        /// <summary>
        /// Returns the rows under an expanded parent row. Unlike RenderHeader, sRow is used as-is,
        /// so sRow "1" means the first sublevel.
        /// </summary>
        public MvcHtmlString RenderChild(string cId = "", string pId = "", string sRow = "", string Grp = "", string tdate = "", string rId = "", string camp = "", string reg = "")
        {
            var userId = user.GetUserData().UserId;
            var channelId = cId == "" ? 0 : int.Parse(cId);
            if (userId == 570 && channelId == 1)
            {
                userId = 3;
            }
            if (userId == 570 && channelId == 2)
            {
                userId = 601;
            }
            if (userId == 570 && (channelId == 3 || channelId == 4 || channelId == 5))
            {
                userId = 828;
            }
            var subRow = sRow == "" ? 1 : int.Parse(sRow);
            var group = Grp.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            string firstGroup = group.Count() > 0 ? group[0] : "Date";
            string thirdGroup = group.Count() > 2 ? group[2] : "";
            // At sublevel 1 the rows are grouped by the second grouping and at sublevel 2 by the
            // third; any other level falls back to code 1. Both cases need that many entries in
            // Grp.
            var cGroup = subRow == 1 ? GetGrouping(group[1]) : (subRow == 2 ? GetGrouping(group[2]) : 1);
            var arrDate = tdate.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            DateTime sd = tdate != "" ? DateTime.Parse(arrDate[0], new CultureInfo("en-US", false)) : DateTime.Now;
            DateTime ed = tdate != "" ? DateTime.Parse(arrDate[arrDate.Length - 1], new CultureInfo("en-US", false)) : DateTime.Now;
            // The parent id is split on "_". Entry 1 holds the first-level value and entry 2 the
            // second-level value, and entry 0 is not used for filtering.
            var parentVal = pId.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
            // Each parent value becomes a filter for the grouping it came from, so a child row
            // inherits every level above it. For example, a parent "x_Region1" under Grp
            // "Region,Date" filters on Region1.
            var frtFilter = parentVal.Count() > 1 ? AddFilter(group[0], parentVal[1], camp, reg) : "";
            var secFilter = parentVal.Count() > 2 ? AddFilter(group[1], parentVal[2], camp, reg) : "";
            string filter = frtFilter + secFilter;
            // The page-wide region and program filters are added only when the parent filters
            // don't already contain "region" or "program". This check is case-sensitive, so a
            // parent region filter is not added a second time.
            if (reg != "" && !filter.Contains("region"))
            {
                // These keys are camel-cased, unlike the lower-case keys that DownloadReport
                // builds.
                filter = filter + "&regionCode=" + Uri.EscapeDataString(reg);
            }
            if (camp != "" && !filter.Contains("program"))
            {
                filter = filter + "&programCode=" + Uri.EscapeDataString(camp);
            }
            var data = new List<FinalReportModel>();
            var colModel = GetColumnModels(userId, channelId, rId, firstGroup);
            // True only at the first sublevel when a third grouping exists; it is passed to the
            // row builder along with the rows.
            bool hasGroup = subRow == 1 && thirdGroup != "";
            // Exact, case-sensitive match: only "Default" and "Inventory" load rows, and any other
            // rId renders an empty list.
            switch (rId)
            {
                case "Default":
                    // Goes through the cached loader with the child grouping and the combined
                    // filter, and keeps only the row list (Item1) from its result.
                    data = GetCacheReportData(channelId, sd, ed, cGroup, userId, filter, false).Item1;
                    break;
                case "Inventory":
                    data = LoadInventoryReportFromAPI(sd, ed, cGroup, userId, filter);
                    break;
            }
            return new MvcHtmlString(CreateTableChildRows(data, colModel, subRow, pId, hasGroup));
        }
    }
}
