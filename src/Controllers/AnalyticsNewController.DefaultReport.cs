/*
 * Builds report tables by calling a reporting web service over HTTP and turning its rows into
 * formatted display records. LoadDefaultReportFromAPI picks an endpoint by channel, adds the date
 * range to the query, blocks on the GET, and reads the body into ReportAPIModel rows. Some user
 * ids then get a fixed currency code on every row. One of three branches builds the output: clicks
 * and cost estimated from per-day rates supplied by AnalyticsService, one merged row per day, or
 * one row per service row. Each branch can append a final "Total" row, and the last two also fill
 * a MetricModel of sums and ratios.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Mvc;
using Partner.GarreLia.Models;
using Partner.GarreLia.Service;

namespace Partner.GarreLia.Controllers
{
    public partial class AnalyticsNewController : Controller
    {
        #region Private Functions

        /// <summary>
        /// Fetches one report from the reporting service and turns it into display rows plus a
        /// summary metric. A channel without an endpoint gives no rows and a default MetricModel;
        /// any other failure reaches the caller. The metric is filled only in the last two
        /// branches, and only when total is true.
        /// </summary>
        private Tuple<List<FinalReportModel>, MetricModel> LoadDefaultReportFromAPI(int channelId, DateTime startDate, DateTime endDate, int grouping, int userId, string filters = "", bool total = true)
        {
            // Divisor that turns the percentage rates from the per-day data into fractions. For
            // example, a rate of 1.5 on 2,000 impressions gives 1.5 * 2000 / 100 = 30 clicks.
            int percentBase = 100;
            // reports and metric are returned as they stand on every path that does not throw. A
            // failed request or a bad URL therefore yields an empty list and a MetricModel with
            // default values.
            var reports = new List<FinalReportModel>();
            var metric = new MetricModel();
            // For these two user ids the start date is raised to a fixed earliest date. A later
            // start date is kept unchanged.
            if (userId == 13060 || userId == 13253)
            {
                startDate = startDate > new DateTime(2017, 11, 1) ? startDate : new DateTime(2017, 11, 1);
            }
            // If the caller's filters already carry a fromDate, they are used exactly as given and
            // the startDate/endDate arguments are ignored. Otherwise the range is appended as
            // "&fromDate=…&toDate=…" in MM/dd/yyyy. These ToString calls pass no culture, so the
            // current culture's date separator is used in place of '/'. filters is expected to
            // start with '&' so that it can follow the userid parameter directly.
            string queryDate = filters.Contains("fromDate") ? filters : filters + string.Format("&fromDate={0}&toDate={1}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"));
            var url = string.Empty;
            // Any channelId outside 1 to 5 leaves url empty. new Uri then throws, the catch
            // takes it, and an empty result is returned.
            switch (channelId)
            {
                case 1:
                    // Channel 1 reads its base address from the ReportDataApi setting. Channels 2
                    // to 5 use ReportApi with different paths. grouping, userId and the query tail
                    // fill {0}, {1} and {2}.
                    url = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportDataApi"] + "/api/report/getClientData?grouping={0}&userid={1}{2}", grouping, userId, queryDate);
                    break;
                case 2:
                    url = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetProspectivReport?grouping={0}&userid={1}{2}", grouping, userId, queryDate);
                    break;
                case 3:
                    url = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetPoPReport?grouping={0}&userid={1}{2}", grouping, userId, queryDate);
                    break;
                case 4:
                    url = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetDisplayReport?grouping={0}&userid={1}{2}", grouping, userId, queryDate);
                    break;
                case 5:
                    url = string.Format(System.Configuration.ConfigurationManager.AppSettings["ReportApi"] + "/api/clientapi/GetBrandingReport?grouping={0}&userid={1}{2}", grouping, userId, queryDate);
                    break;

            }
            try
            {
                // The full request URL, query string included, becomes the base address.
                // GetAsync("") below therefore requests exactly that URL.
                HttpClient client = new HttpClient();
                client.BaseAddress = new Uri(url);
                // An en-US TextInfo built with useUserOverride false. It is used to title-case
                // names for groupings 2 and 3, so the result does not depend on machine settings.
                TextInfo textinfo = new CultureInfo("en-US", false).TextInfo;
                
                // Asks the service for XML. ReadAsAsync later picks a formatter from the
                // response's content type.
                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/xml"));
                // .Result blocks the calling thread until the response arrives. Exceptions other
                // than UriFormatException are not caught here and reach the caller.
                HttpResponseMessage response = client.GetAsync("").Result;
                // A non-success status skips all processing. The caller gets an empty list and a
                // default metric, with no Total row.
                if (response.IsSuccessStatusCode)
                {
                    CultureInfo culture = new CultureInfo("en-US");
                    // ToList materialises the rows once, so the currency overrides below mutate
                    // the same objects that every later sum and loop reads.
                    var localreport = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();
                    // Row numbering starts at 1. The first and third branches increment it per
                    // row, so the Total row takes count + 1.
                    var rowId = 1;
                    // The currency overrides run before any branch. GetCurrencySymbol and
                    // CostCurrency downstream therefore see the forced code, not the one from the
                    // service. The user id sets in these checks do not overlap, so at most one
                    // override applies to a request.
                    if (localreport.Count() > 0 && userId == 12349)
                    {
                        // Select is used only for its side effect. Each row's converted and
                        // commission currency is overwritten in place and the same row is
                        // returned.
                        localreport = localreport.Select(s =>
                        {
                            s.CovertedCurrency = "EUR";
                            s.CommissionCurrency = "EUR";
                            return s;
                        }).ToList();
                    }
                    // Forces ZAR for the same two user ids whose start date was clamped above.
                    if (localreport.Count() > 0 && (userId == 13060 || userId == 13253))
                    {
                        localreport = localreport.Select(s =>
                        {
                            s.CovertedCurrency = "ZAR";
                            s.CommissionCurrency = "ZAR";
                            return s;
                        }).ToList();
                    }
                    // Forces AED. The metric's CurrencyCode is also set to AED for this id in the
                    // totals code.
                    if (localreport.Count() > 0 && userId == 13003)
                    {
                        localreport = localreport.Select(s =>
                        {
                            s.CovertedCurrency = "AED";
                            s.CommissionCurrency = "AED";
                            return s;
                        }).ToList();
                    }
                    // Forces INR for these two user ids.
                    if (localreport.Count() > 0 && (userId == 13061 || userId == 13063))
                    {
                        localreport = localreport.Select(s =>
                        {
                            s.CovertedCurrency = "INR";
                            s.CommissionCurrency = "INR";
                            return s;
                        }).ToList();
                    }
                    // Forces USD for this user id.
                    if (localreport.Count() > 0 && userId == 13235)
                    {
                        localreport = localreport.Select(s =>
                        {
                            s.CovertedCurrency = "USD";
                            s.CommissionCurrency = "USD";
                            return s;
                        }).ToList();
                    }
                    // For these user ids, clicks, CTR and cost are not taken from the service.
                    // They are estimated from impressions and per-day rates loaded for the
                    // months of the report.
                    if (userId == 12991 || userId == 12988 || userId == 2680)
                    {
                        // Only this branch calls AnalyticsService. Its MetricModel stays at its
                        // default values even when total is true.
                        var service = new AnalyticsService();
                        // The workbook of each month in the report is read. Rows whose day has no
                        // match get the default value from FirstOrDefault.
                        var data = service.GetIxvonexExcelData(localreport.Select(x => x.Date));
                        // Output rows are ordered newest first, whatever order the service
                        // returned.
                        foreach (var x in localreport.OrderByDescending(m => m.Date))
                        {

                            // Day matching compares dates as dd/MM/yyyy strings, so only the
                            // calendar day counts and the time of day is ignored. For groupings
                            // other than 5 the rate is ctr_daily for that day. For grouping 5 it
                            // is u_ctr, and the row's region must also equal IPCountry after
                            // trimming and lower-casing. ClicksComputed for grouping 5 rounds half
                            // away from zero: a u_ctr of 0.75 on 1,000 impressions gives 7.5,
                            // which becomes 8. Cost is the click estimate times 0.2, prefixed with
                            // the currency symbol: 30 clicks give "6". The view columns v_Clicks
                            // and v_CTR are copied from the matched day's data.
                            reports.Add(new FinalReportModel()
                            {
                                Name = grouping == 1 ? x.Date.ToString("dd.MM.yyyy ddd", culture) : grouping == 2 ? textinfo.ToTitleCase(x.Name.ToLower()) : grouping == 3 ? textinfo.ToTitleCase(x.Name.ToLower()) : grouping == 4 ? FirstCharToUpper(x.Name) : grouping == 5 ? FirstCharToUpper(x.Name) : "",
                                FilterCode = grouping == 1 ? x.Date.ToString("MM-dd-yyyy", culture) : grouping == 2 ? x.ProgramCode.Trim() : grouping == 3 ? x.RegionCode.Trim() : grouping == 4 ? x.NetworkCode.Trim() : grouping == 5 ? x.IPCountry.Trim() : "",
                                DateSort = grouping == 1 ? x.Date.ToString("yyyy/MM/dd", culture) : "",
                                ProgramName = x.ProgramName,
                                RegionName = x.RegionName,
                                Impression = x.Impression != null ? x.Impression.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0",

                                PCSale = x.PostClickSales != null ? x.PostClickSales.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0",
                                PVSale = x.PostViewSale != null ? x.PostViewSale.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0",
                                Sales = x.TotalSales != null ? userId == 13220 ? (x.ClientSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : x.TotalSales.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0",

                                CR = x.TotalClicks != null && x.TotalClicks != 0 ? ((decimal)(x.TotalSales ?? 0) / (decimal)x.TotalClicks.Value * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                                VTR = x.Impression != null && x.Impression != 0 ? ((decimal)(x.PostViewSale ?? 0) / (decimal)x.Impression.Value * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                                TotalSales = x.TotalSales != null ? userId == 13220 ? (x.ClientSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : x.TotalSales.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0",
                                CostCurrency = x.CommissionCurrency,
                                MainId = rowId,
                                IPCountry = x.IPCountry,

                                ClicksComputed = grouping != 5 ? (int)(data.Where(m => m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.ctr_daily).FirstOrDefault() * x.Impression / percentBase) : (int)Math.Round((data.Where(m => m.region.Trim().ToLower() == x.IPCountry.Trim().ToLower() && m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.u_ctr).FirstOrDefault() * x.Impression).Value / percentBase, 0, MidpointRounding.AwayFromZero),
                                Clicks = grouping != 5 ? ((int)(data.Where(m => m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.ctr_daily).FirstOrDefault() * x.Impression / percentBase)).ToString() : ((int)(data.Where(m => m.region.Trim().ToLower() == x.IPCountry.Trim().ToLower() && m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.u_ctr).FirstOrDefault() * x.Impression / percentBase)).ToString(),
                                ImpressionComputed = x.Impression != null ? x.Impression.Value : 0,
                                CTR = grouping != 5 ? data.Where(m => m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.ctr_daily).FirstOrDefault().ToString("#,0.00", new CultureInfo("en-US")) : data.Where(m => m.region.Trim().ToLower() == x.IPCountry.Trim().ToLower() && m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.u_ctr).FirstOrDefault().ToString("#,0.00", new CultureInfo("en-US")),
                                v_Clicks = grouping != 5 ? data.Where(m => m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.v_clicks).FirstOrDefault().ToString() : data.Where(m => m.region.Trim().ToLower() == x.IPCountry.Trim().ToLower() && m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.v_clicks).FirstOrDefault().ToString(),

                                v_CTR = grouping != 5 ? data.Where(m => m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.v_ctr).FirstOrDefault().ToString("#,0.00", new CultureInfo("en-US")) : data.Where(m => m.region.Trim().ToLower() == x.IPCountry.Trim().ToLower() && m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.v_ctr).FirstOrDefault().ToString("#,0.00", new CultureInfo("en-US")),
                                v_ClicksComputed = grouping != 5 ? data.Where(m => m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.v_clicks).FirstOrDefault() : data.Where(m => m.region.Trim().ToLower() == x.IPCountry.Trim().ToLower() && m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.v_clicks).FirstOrDefault(),
                                v_CTRComputed = grouping != 5 ? data.Where(m => m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.v_ctr).FirstOrDefault() : data.Where(m => m.region.Trim().ToLower() == x.IPCountry.Trim().ToLower() && m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.v_ctr).FirstOrDefault(),
                                Cost = grouping != 5 ? GetCurrencySymbol(x.CommissionCurrency) + ((int)(data.Where(m => m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.ctr_daily).FirstOrDefault() * x.Impression / percentBase) * 0.2).ToString("#,0", CultureInfo.InvariantCulture) : GetCurrencySymbol(x.CommissionCurrency) + ((int)(data.Where(m => m.region.Trim().ToLower() == x.IPCountry.Trim().ToLower() && m.date.ToString("dd/MM/yyyy") == x.Date.ToString("dd/MM/yyyy")).Select(m => m.u_ctr).FirstOrDefault() * x.Impression / percentBase) * 0.2).ToString("#,0", CultureInfo.InvariantCulture),
                                ID = rowId
                            });
                            // rowId numbers rows 1, 2, 3… in descending date order. After the
                            // loop it holds the next free number, which the totals row uses.
                            rowId++;
                        }
                        // The Total row sums the numeric *Computed fields of the data rows added
                        // above, because it is appended after them. Sales-related columns are
                        // fixed at zero. CTR divides summed clicks by summed impressions and is
                        // written with "%" and no space. For example, 40 clicks on 3,000
                        // impressions give "1.33%". Cost uses the first row's currency symbol and
                        // summed clicks times 0.2, and its CostCurrency is left empty.
                        if (total)
                        {
                            reports.Add(new FinalReportModel()
                            {
                                Name = "Total",
                                Clicks = reports.Sum(x => x.ClicksComputed).ToString("#,0", CultureInfo.InvariantCulture),
                                Impression = reports.Sum(x => x.ImpressionComputed).ToString("#,0", CultureInfo.InvariantCulture),
                                PCSale = "0",
                                PVSale = "0",
                                CR = "0.00 %",
                                CTR = reports.Sum(x => x.ImpressionComputed) == 0 ? "0.00%" : ((decimal)reports.Sum(x => x.ClicksComputed) / (decimal)reports.Sum(x => x.ImpressionComputed) * 100).ToString("#,0.00", CultureInfo.InvariantCulture) + "%",
                                v_CTR = reports.Sum(x => x.ImpressionComputed) == 0 ? "0.00%" : ((decimal)reports.Sum(x => x.v_ClicksComputed) / (decimal)reports.Sum(x => x.ImpressionComputed) * 100).ToString("#,0.00", CultureInfo.InvariantCulture) + "%",
                                v_Clicks = reports.Sum(x => x.v_ClicksComputed).ToString("#,0", CultureInfo.InvariantCulture),
                                VTR = "0.00 %",
                                Sales = "0",
                                Cost = GetCurrencySymbol(reports.Select(x => x.CostCurrency).FirstOrDefault()) + (reports.Sum(x => x.ClicksComputed) * 0.2).ToString("#,0", CultureInfo.InvariantCulture),
                                TotalSales = "0",
                                CostCurrency = "",
                                MainId = rowId,
                                FilterCode = "",
                                ID = rowId
                            });
                        }
                    }
                    else if ((userId == 13060 || userId == 13253) && grouping == 1)
                    {
                        // Rows sharing the same Date are merged into one row per day. GroupBy
                        // keeps first-occurrence order, so the descending date order survives.
                        // These rows leave ID and MainId unset, and rowId stays 1, so the totals
                        // row gets 1.
                        reports.AddRange(localreport.OrderByDescending(m => m.Date).GroupBy(x => x.Date).Select(g => new FinalReportModel
                        {
                            Name = g.Key.Date.ToString("dd.MM.yyyy ddd", culture),
                            FilterCode = g.Key.Date.ToString("MM-dd-yyyy", culture),
                            DateSort = g.Key.Date.ToString("yyyy/MM/dd", culture),
                            Clicks = g.Sum(m => m.TotalClicks ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                            Impression = g.Sum(m => m.Impression ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                            TotalSales = g.Sum(m => m.TotalSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                            CTR = g.Sum(m => m.Impression ?? 0) == 0 ? "0.00 %" : ((decimal)g.Sum(m => m.TotalClicks ?? 0) / (decimal)g.Sum(m => m.Impression ?? 0) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %"
                        }).ToList());

                        // The metric and the Total row are computed from the ungrouped
                        // localreport, not from the merged day rows. The totals therefore equal
                        // the sum of all service rows.
                        if (total)
                        {
                            decimal ordervalue = 0;
                            // The metric's currency code is set only for user 13003. For everyone
                            // else it is an empty string.
                            string currencycode = (userId == 13003 ? "AED" : string.Empty);
                            // anyRow guards every sum and ratio, so an empty report produces zeros
                            // and "0.00 %" instead of dividing by zero.
                            var anyRow = localreport.Any();
                            // Ratios are percentages of summed values. For example, 12 post-click
                            // sales over 400 clicks give PostClick = 12 / 400 * 100 = 3. Each
                            // division is taken only when its divisor sum is non-zero. For user
                            // 13220, Sale and Cost come from ClientSales and ClientCommission
                            // instead of TotalSales and CommissionValue.
                            metric = new MetricModel()
                            {
                                Click = anyRow ? localreport.Sum(x => x.TotalClicks ?? 0) : 0,
                                Impression = anyRow ? localreport.Sum(x => x.Impression ?? 0) : 0,
                                PostClick = anyRow ? localreport.Sum(x => x.TotalClicks ?? 0) != 0 ? (decimal)localreport.Sum(x => x.PostClickSales ?? 0) / (decimal)localreport.Sum(x => x.TotalClicks.Value) * 100 : 0 : 0,
                                PostView = anyRow ? localreport.Sum(x => x.Impression ?? 0) != 0 ? (decimal)localreport.Sum(x => x.PostViewSale ?? 0) / (decimal)localreport.Sum(x => x.Impression.Value) * 100 : 0 : 0,
                                Sale = anyRow ? userId == 13220 ? localreport.Sum(x => x.ClientSales ?? 0) : localreport.Sum(x => x.TotalSales ?? 0) : 0,
                                Cost = anyRow ? userId == 13220 ? localreport.Sum(x => x.ClientCommission ?? 0) : localreport.Sum(x => x.CommissionValue ?? 0) : 0,
                                ValueOrder = anyRow ? localreport.Sum(x => x.TotalSales ?? 0) != 0 ? ordervalue / (decimal)localreport.Sum(x => x.TotalSales.Value) : 0 : 0,
                                CR = anyRow ? localreport.Sum(x => x.TotalClicks ?? 0) == 0 ? 0 : (decimal)localreport.Sum(x => x.TotalSales ?? 0) / (decimal)localreport.Sum(x => x.TotalClicks.Value) * 100 : 0,
                                CTR = anyRow ? localreport.Sum(x => x.Impression ?? 0) == 0 ? 0 : (decimal)localreport.Sum(x => x.TotalClicks ?? 0) / (decimal)localreport.Sum(x => x.Impression.Value) * 100 : (localreport.Sum(x => x.Impression ?? 0) == 0 ? 0 : 0),
                                CurrencyCode = currencycode
                            };
                            // Counts are formatted with thousands separators and no decimals, and
                            // ratios with two decimals plus " %". Sales and Cost carry no anyRow
                            // check, but Sum over an empty list is 0, so they still give zero
                            // amounts. Cost takes its symbol from the first row's
                            // CommissionCurrency, which assumes every row shares one currency.
                            reports.Add(new FinalReportModel()
                            {
                                Name = "Total",
                                Clicks = anyRow ? localreport.Sum(x => x.TotalClicks ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : "0",
                                Impression = anyRow ? localreport.Sum(x => x.Impression ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : "0",
                                PCSale = anyRow ? localreport.Sum(x => x.PostClickSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : "0",
                                PVSale = anyRow ? localreport.Sum(x => x.PostViewSale ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : "0",
                                CR = !anyRow ? "0.00 %" : localreport.Sum(x => x.TotalClicks ?? 0) != 0 ? ((decimal)localreport.Sum(x => x.TotalSales ?? 0) / (decimal)localreport.Sum(x => x.TotalClicks.Value) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                                CTR = !anyRow ? "0.00 %" : localreport.Sum(x => x.Impression ?? 0) != 0 ? ((decimal)localreport.Sum(x => x.TotalClicks ?? 0) / (decimal)localreport.Sum(x => x.Impression.Value) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                                VTR = !anyRow ? "0.00 %" : localreport.Sum(x => x.Impression ?? 0) != 0 ? ((decimal)localreport.Sum(x => x.PostViewSale ?? 0) / (decimal)localreport.Sum(x => x.Impression.Value) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                                Sales = userId != 13220 ? localreport.Sum(x => x.TotalSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : localreport.Sum(x => x.ClientSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                                Cost = userId != 13220 ? GetCurrencySymbol(localreport.Select(x => x.CommissionCurrency).FirstOrDefault()) + localreport.Sum(x => x.CommissionValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")) : GetCurrencySymbol(localreport.Select(x => x.CommissionCurrency).FirstOrDefault()) + localreport.Sum(x => x.ClientCommission ?? 0).ToString("#,0.00", new CultureInfo("en-US")),
                                TotalSales = !anyRow ? "0" : userId != 13220 ? localreport.Sum(x => x.TotalSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : localreport.Sum(x => x.ClientSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                                CostCurrency = localreport.Select(x => x.CommissionCurrency).FirstOrDefault(),
                                MainId = rowId,
                                FilterCode = "",
                                ID = rowId
                            });
                        }
                    }
                    else
                    {
                        // This fallback handles every other user id and grouping combination,
                        // including users 13060 and 13253 when grouping is not 1. It produces one
                        // display row per service row, newest first.
                        foreach (var x in localreport.OrderByDescending(m => m.Date))
                        {
                            // Each report is fully populated and then added. Its ID and MainId
                            // both equal its 1-based position in the list.
                            FinalReportModel report = new FinalReportModel();
                            // Grouping picks the label. 1 = date, 2 and 3 = title-cased name, 4
                            // and 5 = first letter upper-cased, anything else = empty. A null Name
                            // for groupings 2 to 5 throws.
                            report.Name = grouping == 1 ? x.Date.ToString("dd.MM.yyyy ddd", culture) : grouping == 2 ? textinfo.ToTitleCase(x.Name.ToLower()) : grouping == 3 ? textinfo.ToTitleCase(x.Name.ToLower()) : grouping == 4 ? FirstCharToUpper(x.Name) : grouping == 5 ? FirstCharToUpper(x.Name) : "";
                            // FilterCode holds the key used to drill into the row: the date as
                            // MM-dd-yyyy for grouping 1, or the trimmed program, region, network
                            // or country code for groupings 2 to 5. A null code for the active
                            // grouping throws.
                            report.FilterCode = grouping == 1 ? x.Date.ToString("MM-dd-yyyy", culture) : grouping == 2 ? x.ProgramCode.Trim() : grouping == 3 ? x.RegionCode.Trim() : grouping == 4 ? x.NetworkCode.Trim() : grouping == 5 ? x.IPCountry.Trim() : "";
                            // DateSort holds a yyyy/MM/dd string, so plain string sorting matches
                            // date order. It is empty for every grouping except 1.
                            report.DateSort = grouping == 1 ? x.Date.ToString("yyyy/MM/dd", culture) : "";
                            report.ProgramName = x.ProgramName;
                            report.RegionName = x.RegionName;
                            // Missing counts show as "0" rather than an empty cell. The same
                            // null-to-"0" rule applies to impressions and both sale kinds.
                            report.Clicks = x.TotalClicks != null ? x.TotalClicks.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0";
                            report.Impression = x.Impression != null ? x.Impression.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0";
                            report.PCSale = x.PostClickSales != null ? x.PostClickSales.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0";
                            report.PVSale = x.PostViewSale != null ? x.PostViewSale.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0";
                            // For user 13220 the shown sales come from ClientSales, but only when
                            // TotalSales is non-null. A row with no TotalSales shows "0" for every
                            // user.
                            report.Sales = x.TotalSales != null ? userId == 13220 ? (x.ClientSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : x.TotalSales.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0";
                            // CR is sales over clicks as a percentage. For example, 5 sales over
                            // 200 clicks give "2.50 %". Zero or missing clicks give "0.00 %".
                            report.CR = x.TotalClicks != null && x.TotalClicks != 0 ? ((decimal)(x.TotalSales ?? 0) / (decimal)x.TotalClicks.Value * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %";
                            // CTR is clicks over impressions. For example, 200 clicks over 8,000
                            // impressions give "2.50 %". VTR below uses post-view sales over
                            // impressions in the same way.
                            report.CTR = x.Impression != null && x.Impression != 0 ? ((decimal)(x.TotalClicks ?? 0) / (decimal)x.Impression.Value * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %";
                            report.VTR = x.Impression != null && x.Impression != 0 ? ((decimal)(x.PostViewSale ?? 0) / (decimal)x.Impression.Value * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %";
                            // Cost shows the currency symbol followed by a two-decimal amount. The
                            // amount is ClientCommission for user 13220 and CommissionValue for
                            // everyone else, with 0.00 when it is missing.
                            report.Cost = userId != 13220 ? x.CommissionValue.HasValue ? GetCurrencySymbol(x.CommissionCurrency) + x.CommissionValue.Value.ToString("#,0.00", new CultureInfo("en-US")) : GetCurrencySymbol(x.CommissionCurrency) + 0.ToString("#,0.00", CultureInfo.InvariantCulture) : x.ClientCommission.HasValue ? GetCurrencySymbol(x.CommissionCurrency) + x.ClientCommission.Value.ToString("#,0.00", new CultureInfo("en-US")) : GetCurrencySymbol(x.CommissionCurrency) + 0.ToString("#,0.00", new CultureInfo("en-US"));
                            // TotalSales repeats the Sales rule, including the ClientSales
                            // substitution for user 13220.
                            report.TotalSales = x.TotalSales != null ? userId == 13220 ? (x.ClientSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : x.TotalSales.Value.ToString("#,0", CultureInfo.InvariantCulture) : "0";
                            report.CostCurrency = x.CommissionCurrency;
                            report.MainId = rowId;
                            report.IPCountry = x.IPCountry;
                            report.ID = rowId;
                            reports.Add(report);
                            // rowId is incremented after the row is added, so when the loop ends
                            // it equals the row count plus one.
                            rowId++;
                        }
                        // Same totals and metric logic as the per-day branch. The totals row takes
                        // the next rowId after the last data row.
                        if (total)
                        {
                            decimal ordervalue = 0;
                            string currencycode = (userId == 13003 ? "AED" : string.Empty);
                            // anyRow guards every sum and ratio below, as in the per-day branch,
                            // so an empty report gives zeros.
                            var anyRow = localreport.Any();
                            // The metric is built from the same sums as in the per-day branch, so
                            // the two branches report identical figures for identical input rows.
                            metric = new MetricModel()
                            {
                                Click = anyRow ? localreport.Sum(x => x.TotalClicks ?? 0) : 0,
                                Impression = anyRow ? localreport.Sum(x => x.Impression ?? 0) : 0,
                                PostClick = anyRow ? localreport.Sum(x => x.TotalClicks ?? 0) != 0 ? (decimal)localreport.Sum(x => x.PostClickSales ?? 0) / (decimal)localreport.Sum(x => x.TotalClicks.Value) * 100 : 0 : 0,
                                PostView = anyRow ? localreport.Sum(x => x.Impression ?? 0) != 0 ? (decimal)localreport.Sum(x => x.PostViewSale ?? 0) / (decimal)localreport.Sum(x => x.Impression.Value) * 100 : 0 : 0,
                                Sale = anyRow ? userId == 13220 ? localreport.Sum(x => x.ClientSales ?? 0) : localreport.Sum(x => x.TotalSales ?? 0) : 0,
                                Cost = anyRow ? userId == 13220 ? localreport.Sum(x => x.ClientCommission ?? 0) : localreport.Sum(x => x.CommissionValue ?? 0) : 0,
                                ValueOrder = anyRow ? localreport.Sum(x => x.TotalSales ?? 0) != 0 ? ordervalue / (decimal)localreport.Sum(x => x.TotalSales.Value) : 0 : 0,
                                CR = anyRow ? localreport.Sum(x => x.TotalClicks ?? 0) == 0 ? 0 : (decimal)localreport.Sum(x => x.TotalSales ?? 0) / (decimal)localreport.Sum(x => x.TotalClicks.Value) * 100 : 0,
                                CTR = anyRow ? localreport.Sum(x => x.Impression ?? 0) == 0 ? 0 : (decimal)localreport.Sum(x => x.TotalClicks ?? 0) / (decimal)localreport.Sum(x => x.Impression.Value) * 100 : (localreport.Sum(x => x.Impression ?? 0) == 0 ? 0 : 0),
                                CurrencyCode = currencycode
                            };
                            // This Total row is appended after every data row, so callers find it
                            // last in the list. Its position number comes from the final value of
                            // rowId.
                            reports.Add(new FinalReportModel()
                            {
                                Name = "Total",
                                Clicks = !anyRow ? "0" : localreport.Sum(x => x.TotalClicks ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                                Impression = !anyRow ? "0" : localreport.Sum(x => x.Impression ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                                PCSale = !anyRow ? "0" : localreport.Sum(x => x.PostClickSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                                PVSale = !anyRow ? "0" : localreport.Sum(x => x.PostViewSale ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                                CR = !anyRow ? "0.00 %" : localreport.Sum(x => x.TotalClicks ?? 0) != 0 ? ((decimal)localreport.Sum(x => x.TotalSales ?? 0) / (decimal)localreport.Sum(x => x.TotalClicks.Value) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                                CTR = !anyRow ? "0.00 %" : localreport.Sum(x => x.Impression ?? 0) != 0 ? ((decimal)localreport.Sum(x => x.TotalClicks ?? 0) / (decimal)localreport.Sum(x => x.Impression.Value) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                                VTR = !anyRow ? "0.00 %" : localreport.Sum(x => x.Impression ?? 0) != 0 ? ((decimal)localreport.Sum(x => x.PostViewSale ?? 0) / (decimal)localreport.Sum(x => x.Impression.Value) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : "0.00 %",
                                Sales = userId != 13220 ? localreport.Sum(x => x.TotalSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : localreport.Sum(x => x.ClientSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                                Cost = userId != 13220 ? GetCurrencySymbol(localreport.Select(x => x.CommissionCurrency).FirstOrDefault()) + localreport.Sum(x => x.CommissionValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")) : GetCurrencySymbol(localreport.Select(x => x.CommissionCurrency).FirstOrDefault()) + localreport.Sum(x => x.ClientCommission ?? 0).ToString("#,0.00", new CultureInfo("en-US")),
                                TotalSales = !anyRow ? "0" : userId != 13220 ? localreport.Sum(x => x.TotalSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture) : localreport.Sum(x => x.ClientSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                                CostCurrency = localreport.Select(x => x.CommissionCurrency).FirstOrDefault(),
                                MainId = rowId,
                                FilterCode = "",
                                ID = rowId
                            });
                        }
                    }
                }

            }
            catch (UriFormatException)
            {
            }
            // Reached after success, after a non-success status, or after a UriFormatException
            // from an empty or malformed URL. In the last two cases the tuple holds an empty list
            // and a default metric.
            return new Tuple<List<FinalReportModel>, MetricModel>(reports, metric);
        }
        #endregion
    }
}
