/*
 * Cuts a list of committed MetricModel rows down to the slices a scheduled report shows: the ten
 * best-CTR rows of the previous calendar month, twelve-month totals per product or per category, a
 * five-year date series, and the last month sorted by impressions. Each window is anchored either
 * to the latest DateKey or to the list's last element, so for the latter the caller's ordering
 * matters. The class keeps no state. The final method instead parses a date range out of a
 * selector string and asks a Google or GA source for one summary row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Partner.GarreLia.Models;
using Partner.GarreLia.Repository;
using System.Globalization;

namespace Partner.GarreLia.Service
{
    public class ReportSchedulerService
    {
        /// <summary>
        /// The caller's list is left as it is, because the local is reassigned to a new filtered
        /// list. An empty input makes Max throw InvalidOperationException.
        /// </summary>
        public List<MetricModel> GetTopAffiliates(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;

            var lastUpdatedDatePullFrom = returnMatrics.Max(m => m.DateKey);
            // This is the day before the first of the latest row's month, which is the last day of
            // the previous month: a latest DateKey of 2023-05-17 gives 2023-04-30.
            var lastMonthStartDate = new DateTime(lastUpdatedDatePullFrom.Year, lastUpdatedDatePullFrom.Month, 1).AddDays(-1);
            // The first day of that previous month; e.g. 2023-04-30 gives 2023-04-01.
            var lastMonthEndDate = new DateTime(lastMonthStartDate.Year, lastMonthStartDate.Month, 1);
            // The top ten rows by CTR are taken from the rows of that month.
            returnMatrics = returnMatrics.OrderByDescending(m => m.CTR)
              .Where(m => m.DateKey >= lastMonthEndDate && m.DateKey <= lastMonthStartDate).Take(10).ToList();

            return returnMatrics;
        }

        /// <summary>
        /// Uses the same previous-month, top-ten-by-CTR selection as GetTopAffiliates. Rows with
        /// equal CTR keep their input order, because OrderByDescending is a stable sort.
        /// </summary>
        public List<MetricModel> GetTopCreatives(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;

            var lastUpdatedDatePullFrom = returnMatrics.Max(m => m.DateKey);
            var lastMonthStartDate = new DateTime(lastUpdatedDatePullFrom.Year, lastUpdatedDatePullFrom.Month, 1).AddDays(-1);
            var lastMonthEndDate = new DateTime(lastMonthStartDate.Year, lastMonthStartDate.Month, 1);
            returnMatrics = returnMatrics.OrderByDescending(m => m.CTR)
              .Where(m => m.DateKey >= lastMonthEndDate && m.DateKey <= lastMonthStartDate).Take(10).ToList();

            return returnMatrics;
        }

        public List<MetricModel> GetTopProducts(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;
            // The anchor is the list's last element, not its greatest DateKey, so the window
            // depends on how the caller ordered the list. On an empty list this is null, but Where
            // never calls its predicate then, so an empty list comes back.
            var lastMonth = returnMatrics.LastOrDefault();
            // Keeps rows from twelve months before the anchor onward (an anchor of 2023-05-17
            // keeps 2022-05-17 and later), groups them by image and raw category name, and sums
            // each group. Each row's sale is multiplied by Sale_Ex_Curr_Rate before summing. The
            // name is upper-cased and trimmed only after grouping, so the grouping uses the raw
            // value.
            returnMatrics = returnMatrics
                .Where(m => m.DateKey >= lastMonth.DateKey.AddMonths(-12))
                .GroupBy(g => new { g.ImageKey, g.SalesCatName })
                .Select(g => new MetricModel
                {
                    SalesCatName = g.Key.SalesCatName.ToUpper().Trim() ,
                    ImageKey = g.Key.ImageKey,
                    Impression = g.Sum(m => m.Impression),
                    Sale = g.Sum(m => m.Sale * m.Sale_Ex_Curr_Rate),
                    Click = g.Sum(m => m.Click),
                })
                .OrderByDescending(m => m.Impression).ToList();

            

            return returnMatrics;
        }

        /// <summary>
        /// Another instance of the previous-month, top-ten-by-CTR selection.
        /// </summary>
        public List<MetricModel> GetTopCampaigns(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;

            var lastUpdatedDatePullFrom = returnMatrics.Max(m => m.DateKey);
            var lastMonthStartDate = new DateTime(lastUpdatedDatePullFrom.Year, lastUpdatedDatePullFrom.Month, 1).AddDays(-1);
            var lastMonthEndDate = new DateTime(lastMonthStartDate.Year, lastMonthStartDate.Month, 1);
            returnMatrics = returnMatrics.OrderByDescending(m => m.CTR)
              .Where(m => m.DateKey >= lastMonthEndDate && m.DateKey <= lastMonthStartDate).Take(10).ToList();

            return returnMatrics;
        }

        public List<MetricModel> GetCategoryCPMs(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;
            var lastMonth = returnMatrics.LastOrDefault();
            // Uses the same last-element anchor and twelve-month window as GetTopProducts, but
            // groups by category only. CPM is summed across rows rather than recomputed, and sales
            // are multiplied by 100 with no currency rate. The six categories with the largest
            // scaled sales are kept.
            returnMatrics = returnMatrics
                .Where(m => m.DateKey >= lastMonth.DateKey.AddMonths(-12))
                .GroupBy(g => new { g.SalesCatName })
                .Select(g => new MetricModel
                {
                    SalesCatName = g.Key.SalesCatName.ToUpper().Trim(),
                    Impression = g.Sum(m => m.Impression),
                    CPM = g.Sum(m => m.CPM) ,
                    Sale = g.Sum(m => m.Sale*100),
                })
                .OrderByDescending(m => m.Sale).Take(6).ToList();
            return returnMatrics;
        }

        public List<MetricModel> GetSalesvsCTR(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;

            var lastUpdatedDatePullFrom = returnMatrics.Max(m => m.DateKey);
            // This is the last day of the previous month. The window runs five years back from it,
            // inclusive at both ends, so the current, incomplete month is left out.
            var lastMonthStartDate = new DateTime(lastUpdatedDatePullFrom.Year, lastUpdatedDatePullFrom.Month, 1).AddDays(-1);

            // Sorted ascending by date so the rows read as a time series.
            returnMatrics = returnMatrics
               .Where(m => m.DateKey >= lastMonthStartDate.AddYears(-5) && m.DateKey <= lastMonthStartDate)
               .OrderBy(m => m.DateKey)
               .ToList();


            return returnMatrics;
        }

        public List<MetricModel> GetTableData(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;
            // Keeps rows within one month of the last element's DateKey (an anchor of 2023-05-17
            // keeps 2023-04-17 and later), with the largest impressions first. An empty list
            // yields an empty result.
            var lastMonth = returnMatrics.LastOrDefault();
            returnMatrics = returnMatrics
              .Where(m => m.DateKey >= lastMonth.DateKey.AddMonths(-1))
              .OrderByDescending(m => m.Impression)
              .ToList();

            return returnMatrics;
        }
        
        /// <summary>
        /// selectType holds a prefix, and its last 20 characters are two 10-character dates, start
        /// then end; for example, it might end in 2023-01-012023-01-31. A string shorter than 20
        /// characters makes Substring throw ArgumentOutOfRangeException. Every branch adds exactly
        /// one metric to the result.
        /// </summary>
        public List<MetricModel> GetParticularGoogleAndReg(string selectType)
        {
            var returnData = new List<MetricModel>();
            MetricModel metric;

            var sDate = selectType.Substring((selectType.Length - 20), 10);
            var eDate = selectType.Substring((selectType.Length - 10), 10);
            var isGmail = selectType.Substring(0, 5);
            var isReg = selectType.Substring(0, 3);
            

            // Parsed with the invariant culture so the meaning of the date text does not follow
            // the server's locale. Text that cannot be parsed throws FormatException.
            var startDate = Convert.ToDateTime(sDate, CultureInfo.InvariantCulture);
            var EndDate = Convert.ToDateTime(eDate, CultureInfo.InvariantCulture);

            // The prefix check is case-sensitive. Gmail is tested first, then Reg, and anything
            // else falls through to the GA path.
            if (isGmail.Equals("Gmail"))
            {
                IntegrationRepository integrationRepository = new IntegrationRepository();
                List<GoogleDataModel> data = integrationRepository.GetSubGoogleData(startDate, EndDate);

                metric = new MetricModel();
                metric = integrationRepository.SetGoogleMetrics(data, metric);

                returnData.Add(metric);
            }
            else if (isReg.Equals("Reg"))
            {
                // The first ten characters are passed to SetGaMetrics as its second argument.
                var isRegistered = selectType.Substring(0, 10);

                GAService gaService = new GAService();
                List<GAModel> gaData = gaService.GetSubGaData(startDate, EndDate);

                metric = gaService.SetGaMetrics(gaData, isRegistered);

                returnData.Add(metric);
            }
            else
            {
                GAService gaService = new GAService();
                List<GAModel> gaData = gaService.GetSubGaData(startDate, EndDate);

                // The literal string "null" is passed here, not a null reference.
                metric = gaService.SetGaMetrics(gaData, "null");

                returnData.Add(metric);
            }
            return returnData;
        }

        
    }
}
