/*
 * Fetches an inventory report for one user from a web API and turns each returned record into
 * display-ready FinalReportModel strings, optionally followed by a Total row. The method builds a
 * query URL from the filters, the dates, the user id, an account code chosen from that id and a
 * grouping code, then calls the service synchronously and asks for XML. Records are sorted newest
 * first and numbered from 1, and the grouping decides how each row is labelled. webApiUrl and
 * GetCurrencySymbol are members of the partial class declared outside this file.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Mvc;
using Partner.GarreLia.Models;
using System.Linq;
using System.Globalization;

namespace Partner.GarreLia.Controllers
{
    public partial class AnalyticsNewController : Controller
    {
        /// <summary>
        /// Returns one row per API record and, when total is true, a trailing Total row. Grouping
        /// selects the row label: 4 is the domain, 3 the region, 2 the program and any other value
        /// the date. The same grouping value is also forwarded to the service.
        /// </summary>
        private List<FinalReportModel> LoadInventoryReportFromAPI(DateTime startDate, DateTime endDate, int grouping, int userId, string filters = "", bool total = true)
        {
            var report = new List<FinalReportModel>();

            // Title-casing follows en-US rules, so labels come out the same whatever the server
            // culture is.
            CultureInfo cultureInfo = new CultureInfo("en-US", false);
            TextInfo textInfo = cultureInfo.TextInfo;
            // If the caller's filters already contain "fromDate", they are sent unchanged and
            // startDate and endDate are ignored. Otherwise the two dates are appended as startdate
            // and enddate query parameters.
            string filter = filters.Contains("fromDate") ? filters : filters + string.Format("&startdate={0}&enddate={1}", startDate.ToString("MM/dd/yyyy"), endDate.ToString("MM/dd/yyyy"));
            string accountName = string.Empty;
            // Selects the account code that is sent as programCode. Three of the ids share one
            // code, and any id not listed falls through to the default.
            switch (userId)
            {
                case 2680:
                case 12988:
                case 12991:
                    accountName = "abb";
                    break;
                case 12349:
                    accountName = "uni";
                    break;
                case 13076:
                    accountName = "cha";
                    break;
                case 13061:
                    accountName = "zvm";
                    break;
                case 13063:
                    accountName = "blu";
                    break;
                case 12708:
                    accountName = "tve";
                    break;
                default:
                    accountName = "laz";
                    break;
            }

            // The filters and dates come first, then the account code as programCode. Dates
            // are sent as MM/dd/yyyy whatever the server culture. Grouping is passed through so the service aggregates the
            // rows before they arrive.
            string source = string.Format("{0}/api/report/GetInventory?userid={1}{2}&programCode={3}&regionCode=&networkCode=&grouping={4}", webApiUrl, userId, filter, accountName, grouping);

            var httpClient = new HttpClient();
            // The full URL, query string included, becomes the base address, which is why the GET
            // below passes an empty relative URI.
            httpClient.BaseAddress = new Uri(source);
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

            // .Result blocks the calling thread until the service responds.
            HttpResponseMessage response = httpClient.GetAsync(string.Empty).Result;

            if (response.IsSuccessStatusCode)
            {
                CultureInfo cultureInfoen = new CultureInfo("en-US");

                // A null Click, Impression, ClickSale, ViewSale or Sale counts as 0.
                List<ReportAPIModel> reportAPIModels = response.Content.ReadAsAsync<IEnumerable<ReportAPIModel>>().Result.ToList();

                // rowId numbers rows from 1 in output order and is not reset after the loop, so
                // the Total row gets the next number. For example, five records get IDs 1 to 5 and
                // Total gets 6.
                int rowId = 1;
                // Records are emitted newest date first. Name is the lowercased domain for
                // grouping 4, the title-cased region for 3 or program for 2, and otherwise the
                // date as dd.MM.yyyy plus the day abbreviation. FilterCode is the trimmed region
                // or program code for 3 or 2, and the MM-dd-yyyy date for every other grouping, 4
                // included. DateSort is filled only for grouping 1, as yyyy/MM/dd, so that text
                // order matches date order. Names are lowercased first because ToTitleCase leaves
                // all-capital words unchanged.
                foreach (var item in reportAPIModels.OrderByDescending(m => m.Date))
                {
                    // Counts get thousands separators, so 1234567 becomes "1,234,567". CR is Sale
                    // / Click × 100, CTR is Click / Impression × 100 and VTR is ViewSale /
                    // Impression × 100, each shown with two decimals and " %". For example, Sale 3
                    // over Click 120 gives "2.50 %", and Click 120 over Impression 48000 gives
                    // "0.25 %". A zero denominator gives "0.00 %". Cost is left unset on these
                    // rows.
                    report.Add(new FinalReportModel()
                    {
                        Name = grouping == 4 ? item.DomainName.ToString().ToLower() : grouping == 3 ? textInfo.ToTitleCase(item.RegionName.ToLower()) : grouping == 2 ? textInfo.ToTitleCase(item.ProgramName.ToLower()) : item.Date.ToString("dd.MM.yyyy ddd", cultureInfoen),
                        FilterCode = grouping == 3 ? item.RegionCode.Trim() : grouping == 2 ? item.ProgramCode.Trim() : item.Date.ToString("MM-dd-yyyy", cultureInfoen),
                       
                        DateSort = grouping == 1 ? item.Date.ToString("yyyy/MM/dd", cultureInfoen) : "",
                        ProgramName = item.ProgramName,
                        RegionName = item.RegionName,
                        Domain = item.DomainName.ToLower(),
                        Clicks = (item.Click ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        Impression = (item.Impression ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        PCSale = (item.ClickSale ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        PVSale = (item.ViewSale ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        Sales = (item.Sale ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        CR = item.Click == 0 ? 0.ToString("#,0.00", new CultureInfo("en-US")) + " %" : (((decimal)(item.Sale == null ? 0 : item.Sale.Value) / (decimal)item.Click.Value) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %",
                        CTR = item.Impression == 0 ? 0.ToString("#,0.00", new CultureInfo("en-US")) + " %" : (((decimal)(item.Click == null ? 0 : item.Click.Value) / (decimal)item.Impression.Value) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %",
                        VTR = item.Impression == 0 ? 0.ToString("#,0.00", new CultureInfo("en-US")) + " %" : (((decimal)(item.ViewSale == null ? 0 : item.ViewSale.Value) / (decimal)item.Impression.Value) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %",
                        TotalSales = (item.Sale ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        CostCurrency = item.CommissionCurrency,
                        PlacementId = item.PlacementId.ToString(),
                        MainId = rowId,
                        ID = rowId
                    });

                    rowId++;
                }

                // The Total row sums TotalClicks, PostClickSales, PostViewSale, Sales and
                // Impression, with a null counted as 0. These are not the same fields the rows
                // display, and CR, CTR and VTR are recomputed from these sums using the formulas
                // above.
                var anyRecord = reportAPIModels.Any();
                // The Total row is added only when total is true and the call succeeded. With no
                // records it shows "0" counts, "0.00 %" ratios and a Cost of "0.00" with no
                // symbol, and CostCurrency is null. Otherwise Cost is the currency symbol for the
                // first record's CommissionCurrency, followed by the summed CommissionValue with
                // two decimals, such as "1,234.50".
                if (total)
                    report.Add(new FinalReportModel()
                    {
                        Name = "Total",
                        Clicks = !anyRecord ? "0" : reportAPIModels.Sum(x => x.TotalClicks ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        Impression = !anyRecord ? "0" : reportAPIModels.Sum(x => x.Impression ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        PCSale = !anyRecord ? "0" : reportAPIModels.Sum(x => x.PostClickSales ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        PVSale = !anyRecord ? "0" : reportAPIModels.Sum(x => x.PostViewSale ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        CR = anyRecord ? reportAPIModels.Sum(x => x.TotalClicks ?? 0) == 0 ? 0.ToString("#,0.00", new CultureInfo("en-US")) + " %" : ((decimal)reportAPIModels.Sum(x => x.Sales ?? 0) / (decimal)reportAPIModels.Sum(x => x.TotalClicks ?? 0) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : 0.ToString("#,0.00", new CultureInfo("en-US")) + " %",
                        CTR = anyRecord ? reportAPIModels.Sum(x => x.Impression ?? 0) == 0 ? 0.ToString("#,0.00", new CultureInfo("en-US")) + " %" : ((decimal)reportAPIModels.Sum(x => x.TotalClicks ?? 0) / (decimal)reportAPIModels.Sum(x => x.Impression ?? 0) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : 0.ToString("#,0.00", new CultureInfo("en-US")) + " %",
                        VTR = anyRecord ? reportAPIModels.Sum(x => x.Impression ?? 0) == 0 ? 0.ToString("#,0.00", new CultureInfo("en-US")) + " %" : ((decimal)reportAPIModels.Sum(x => x.PostViewSale ?? 0) / (decimal)reportAPIModels.Sum(x => x.Impression ?? 0) * 100).ToString("#,0.00", new CultureInfo("en-US")) + " %" : 0.ToString("#,0.00", new CultureInfo("en-US")) + " %",
                        Sales = !anyRecord ? "0" : reportAPIModels.Sum(x => x.Sales ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        Cost = anyRecord ? GetCurrencySymbol(reportAPIModels.Select(x => x.CommissionCurrency).FirstOrDefault()) + reportAPIModels.Sum(x => x.CommissionValue ?? 0).ToString("#,0.00", new CultureInfo("en-US")) : "0.00",
                        TotalSales = !anyRecord ? "0" : reportAPIModels.Sum(x => x.Sales ?? 0).ToString("#,0", CultureInfo.InvariantCulture),
                        CostCurrency = reportAPIModels.Select(x => x.CommissionCurrency).FirstOrDefault(),

                        MainId = rowId,
                        FilterCode = "",
                        ID = rowId
                    });
            }
            
            // A failed status returns an empty list; an exception reaches the caller.
            return report;

        }
    }
}
