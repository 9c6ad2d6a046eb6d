/*
 * Builds two dashboard data sets from `_iComRepository` reports. GetSalesData counts sales by time
 * to conversion and returns a day-by-day series with no gaps, ending at 31 at most.
 * GetRetargetingData sums daily tracking rows per program and date and derives click and view
 * rates. It then joins those sums with client rows fetched per program name, and the product,
 * basket and checkout counts come from those client rows.
 */
using Partner.GarreLia.Models;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Partner.GarreLia.Service
{
    public partial class DashboardService
    {
        /// <summary>
        /// Returns one ConversionModel per day in the covered range, using the grouped report
        /// counts where they exist and zero where they don't.
        /// </summary>
        public List<ConversionModel> GetSalesData(int userId, DateTime sDate, DateTime eDate)
        {
            // A userId of 570 is replaced by 65 before the report is read; every other id is
            // passed through unchanged.
            userId = userId == 570 ? 65 : userId;
            List<ConversionModel> sortedResult = new List<ConversionModel>();
            // Grouping by TimeToConversion leaves one entry per distinct time, with Count holding
            // the number of report rows that have that time.
            var unsortedResult = _iComRepository.GetSalesReport(sDate, eDate, userId)
                 .GroupBy(x => new { x.TimeToConversion })
                 .Select(grp => new ConversionModel
                 {
                     ConversionTime = grp.Key.TimeToConversion,
                     Count = grp.Select(m => m.TimeToConversion).Count()
                 }).ToList();
            // Despite its name, this takes the last element of a descending order, so it is the
            // smallest conversion time, or 0 for an empty report.
            var max = unsortedResult.OrderByDescending(m => m.ConversionTime).Select(m => m.ConversionTime).LastOrDefault();
            // This is the largest conversion time. An empty report returns an empty list.
            var min = unsortedResult.OrderByDescending(m => m.ConversionTime).Select(m => m.ConversionTime).FirstOrDefault();

            min = min > 31 ? 31 : min;

            // The series runs from the smallest time up to and including the capped bound, with
            // one entry per day. For example, times {2, 5, 40} give days 2 to 31 (30 entries),
            // and every day except 2 and 5 has a count of 0.
            for (int i = max; i <= min && unsortedResult.Any(); i++)
            {
                // Grouping above makes each time unique, so at most one entry can match here.
                var result = unsortedResult.Where(m => m.ConversionTime == i).FirstOrDefault();
                if (result != null)
                {
                    sortedResult.Add(new ConversionModel() { Count = result.Count, ConversionTime = result.ConversionTime });
                }
                else
                {
                    // Days with no sales are filled in so the series has no gaps.
                    sortedResult.Add(new ConversionModel() { Count = 0, ConversionTime = i });
                }
            }

            return sortedResult;
        }

        /// <summary>
        /// Returns only metric rows that find a client row for the same program and date.
        /// </summary>
        private List<MetricModel> GetRetargetingData(DateTime startDate, DateTime endDate, int userId)
        {
            List<MetricModel> sortedResult = new List<MetricModel>();
            // Each row's ProgramCode is trimmed and lowercased in place; ToList forces this before
            // the grouping reads the rows.
            var unsortedResult = _iComRepository.GetTrackingHistoryDailyList(startDate, endDate, userId).Select(x =>
            {
                x.ProgramCode = x.ProgramCode.Trim().ToLower();
                return x;
            }).ToList();
            // Code, region and name come from the first row of each group. The rates are
            // percentages done in decimal: 3 sales over 60 clicks gives a PostClick of 5. A zero
            // click or impression total gives a rate of 0.
            var metricResult = unsortedResult.GroupBy(x => new { x.Program, x.ReportDate })
                .Select(grp => new MetricModel()
                {
                    ProgramCode = grp.Select(m => m.ProgramCode).FirstOrDefault(),
                    RegionCode = grp.Select(m => m.RegionCode).FirstOrDefault(),
                    ProgramName = grp.Select(m => m.ProgramName).FirstOrDefault(),
                    Program = grp.Key.Program,
                    ReportDate = grp.Key.ReportDate,
                    Sale = grp.Sum(m => m.Sale),
                    Click = grp.Sum(m => m.Click),
                    Impression = grp.Sum(m => m.Impression),
                    PostClick = grp.Sum(m => m.Click) > 0 ? ((decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Click)) * 100 : 0,
                    PostView = grp.Sum(m => m.Impression) > 0 ? ((decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Impression)) * 100 : 0,
                    ValueOrder = 0,
                    Checkout = grp.Sum(m => m.Checkout),
                    Product = grp.Sum(m => m.Product),
                    Basket = grp.Sum(m => m.Basket),
                    ViewSale = grp.Sum(m => m.ViewSale),
                    ClickSale = grp.Sum(m => m.ClickSale),
                    SaleCommission = grp.Sum(m => m.SaleCommission)
                }).ToList();

            // Each program's name is used as a prefix pattern, so the client data of every
            // program is read.
            List<SegmentModel> tempResult = new List<SegmentModel>();
            // Distinct names mean one repository call per program name, however many dates it has.
            foreach (string programName in metricResult.Select(x => x.ProgramName).Distinct())
            {
                tempResult.AddRange(_iComRepository.GetClientInfoPrograms(startDate, endDate, programName + "%"));
            }
            // This is an inner join on program and date. A metric row with no client match is
            // dropped, and one with several matches is repeated once per match. RegionCode and
            // ProgramName are not copied into the results.
            sortedResult = metricResult.Join(tempResult,
                    x => new {x1 = x.Program, x2 = x.ReportDate},
                    y => new {x1 = y.ProgramName, x2 = y.ReportDate},
                    (x, y) => new MetricModel()
                    {
                        ReportDate = x.ReportDate,
                        Sale = x.Sale,
                        ProgramCode = x.ProgramCode,
                        Impression = x.Impression,
                        NetworkCode = x.NetworkCode,
                        PostClick = x.PostClick,
                        PostView = x.PostView,
                        ValueOrder = x.ValueOrder,
                        ViewSale = x.ViewSale,
                        ClickSale = x.ClickSale,
                        SaleCommission = x.SaleCommission,
                        Click = x.Click,
                        Product = y.Product,
                        Basket = y.Basket,
                        Checkout = y.Checkout
                    }
                ).ToList();
            return sortedResult;
        }
    }
}
