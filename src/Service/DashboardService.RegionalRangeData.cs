/*
 * Builds a per-region summary of tracking metrics for a dashboard over a date range.
 * RegionalRangeData picks a repository query based on userId and cId, then trims and lowercases
 * each record's ProgramCode. It then groups the records by RegionCode and folds each group into
 * one MetricModel of summed counts plus derived percentages. There are two result shapes: the
 * daily lists give sale, click, impression, funnel and commission totals with PostClick and
 * PostView ratios, and the prospective list gives nullable prospective counts with a CTR ratio.
 * The method reads the class's _iComRepository field and keeps no state of its own between calls.
 */
using Partner.GarreLia.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Partner.GarreLia.Service
{
    public partial class DashboardService
    {
        #region RegionalRangeData

        /// <summary>
        /// Returns one MetricModel per distinct RegionCode in the rows the chosen query returns for
        /// sDate to eDate. GroupBy keeps keys in first-seen order, so the list follows the order in
        /// which each region first appears in the repository results. cId picks the query and the
        /// shape of each entry. userId chooses between the two switch tables and is passed to some
        /// of the queries.
        /// </summary>
        public List<MetricModel> RegionalRangeData(int cId, int userId, DateTime sDate, DateTime eDate)
        {
            // Starts as an empty list, so a cId outside 1 to 5 falls through both switches and the
            // caller gets an empty list rather than null.
            List<MetricModel> Data = new List<MetricModel>();

            // When userId equals 570 the first table is used. It differs from the second table
            // only in case 2, which passes the fixed value 65 to the prospective query instead of
            // userId, and case 4, which reads the daily list with argument 3 instead of the
            // display list for userId.
            if (userId == 570)
            {
                // Cases 1, 3, 4 and 5 in this table run the same daily-list query with the same
                // aggregation, so they return identical results for the same dates.
                switch (cId)
                {
                    case 1:
                        // Each region's entry sums the raw counters over its records. PostClick is
                        // total Sale divided by total Click times 100, and PostView is total Sale
                        // divided by total Impression times 100. Each falls back to zero when its
                        // divisor total is zero, since decimal division by zero throws
                        // DivideByZeroException. For 5 sales, 200 clicks and 10000 impressions,
                        // PostClick is 5 / 200 * 100 = 2.5 and PostView is 5 / 10000 * 100 = 0.05.
                        // The cast to decimal keeps the fraction. ValueOrder is set to zero.
                        Data = _iComRepository.GetTrackingHistoryDailyList(sDate, eDate, 3)
                                .Select(x =>
                                {
                                    // Trims surrounding whitespace and lowercases ProgramCode
                                    // before the record moves on. The parameterless ToLower
                                    // applies the current culture's casing rules.
                                    x.ProgramCode = x.ProgramCode.Trim().ToLower();
                                    // Returning the same record keeps the element type unchanged.
                                    // The ToList that follows runs this lambda once per record and
                                    // materializes the rows, so grouping and the repeated Sum
                                    // calls work on an in-memory list.
                                    return x;
                                })
                                .ToList()
                                .GroupBy(x => new { x.RegionCode })
                                .Select(grp => new MetricModel()
                                {
                                    RegionCode = grp.Key.RegionCode,
                                    Sale = grp.Sum(m => m.Sale),
                                    Click = grp.Sum(m => m.Click),
                                    Impression = grp.Sum(m => m.Impression),
                                    PostClick = grp.Sum(m => m.Click) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Click)) * 100) : decimal.Zero,
                                    PostView = grp.Sum(m => m.Impression) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Impression)) * 100) : decimal.Zero,
                                    ValueOrder = decimal.Zero,
                                    Checkout = grp.Sum(m => m.Checkout),
                                    Product = grp.Sum(m => m.Product),
                                    Basket = grp.Sum(m => m.Basket),
                                    ViewSale = grp.Sum(m => m.ViewSale),
                                    ClickSale = grp.Sum(m => m.ClickSale),
                                    SaleCommission = grp.Sum(m => m.SaleCommission)
                                })
                                .ToList();
                        // Each case ends with break, since C# does not allow falling through into
                        // the next case label.
                        break;

                    // Case 2 reads the prospective list. Its result carries CTR instead of
                    // PostClick, PostView and the funnel totals. Properties not set in that
                    // initializer keep whatever defaults MetricModel gives them.
                    case 2:
                        // Passes the fixed value 65 rather than userId. Enumerable.Sum over a
                        // nullable selector skips null entries and returns 0, not null, when no
                        // entry has a value, so each .Value yields a number. CTR is total
                        // prospective clicks divided by total prospective impressions times 100,
                        // or zero when impressions total zero. For example, 30 clicks over 1200
                        // impressions gives 30 / 1200 * 100 = 2.5.
                        Data = _iComRepository.GetTrackingHistoryProspectiveList(65, sDate, eDate)
                                .Select(x =>
                                {
                                    x.ProgramCode = x.ProgramCode.Trim().ToLower();
                                    return x;
                                })
                                .ToList()
                                .GroupBy(x => new { x.RegionCode })
                                .Select(grp => new MetricModel()
                                {
                                    RegionCode = grp.Key.RegionCode,
                                    Impression = (grp.Sum(m => m.ProspImpression)).Value,
                                    Click = (grp.Sum(m => m.ProspClick)).Value,
                                    Sale = (grp.Sum(m => m.ProspSales)).Value,
                                    ViewSale = (grp.Sum(m => m.ProspViewSales)).Value,
                                    CTR = (grp.Sum(m => m.ProspImpression)).Value > 0 ? (((decimal)((grp.Sum(m => m.ProspClick)).Value) / (decimal)((grp.Sum(m => m.ProspImpression)).Value)) * 100) : decimal.Zero
                                })
                                .ToList();
                        break;

                    // Case 3 repeats case 1 exactly: same query arguments and same aggregation.
                    case 3:
                        Data = _iComRepository.GetTrackingHistoryDailyList(sDate, eDate, 3)
                                .Select(x =>
                                {
                                    x.ProgramCode = x.ProgramCode.Trim().ToLower();
                                    return x;
                                })
                                .ToList()
                                .GroupBy(x => new { x.RegionCode })
                                .Select(grp => new MetricModel()
                                {
                                    RegionCode = grp.Key.RegionCode,
                                    Sale = grp.Sum(m => m.Sale),
                                    Click = grp.Sum(m => m.Click),
                                    Impression = grp.Sum(m => m.Impression),
                                    PostClick = grp.Sum(m => m.Click) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Click)) * 100) : decimal.Zero,
                                    PostView = grp.Sum(m => m.Impression) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Impression)) * 100) : decimal.Zero,
                                    ValueOrder = decimal.Zero,
                                    Checkout = grp.Sum(m => m.Checkout),
                                    Product = grp.Sum(m => m.Product),
                                    Basket = grp.Sum(m => m.Basket),
                                    ViewSale = grp.Sum(m => m.ViewSale),
                                    ClickSale = grp.Sum(m => m.ClickSale),
                                    SaleCommission = grp.Sum(m => m.SaleCommission)
                                })
                                .ToList();
                        break;

                    // Case 4 in this table also repeats case 1. In the second table, case 4 reads
                    // a different list.
                    case 4:
                        Data = _iComRepository.GetTrackingHistoryDailyList(sDate, eDate, 3)
                                .Select(x =>
                                {
                                    x.ProgramCode = x.ProgramCode.Trim().ToLower();
                                    return x;
                                })
                                .ToList()
                                .GroupBy(x => new { x.RegionCode })
                                .Select(grp => new MetricModel()
                                {
                                    RegionCode = grp.Key.RegionCode,
                                    Sale = grp.Sum(m => m.Sale),
                                    Click = grp.Sum(m => m.Click),
                                    Impression = grp.Sum(m => m.Impression),
                                    PostClick = grp.Sum(m => m.Click) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Click)) * 100) : decimal.Zero,
                                    PostView = grp.Sum(m => m.Impression) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Impression)) * 100) : decimal.Zero,
                                    ValueOrder = decimal.Zero,
                                    Checkout = grp.Sum(m => m.Checkout),
                                    Product = grp.Sum(m => m.Product),
                                    Basket = grp.Sum(m => m.Basket),
                                    ViewSale = grp.Sum(m => m.ViewSale),
                                    ClickSale = grp.Sum(m => m.ClickSale),
                                    SaleCommission = grp.Sum(m => m.SaleCommission)
                                })
                                .ToList();
                        break;

                    // Case 5 repeats case 1 as well, so in this table only case 2 yields a
                    // different shape.
                    case 5:
                        Data = _iComRepository.GetTrackingHistoryDailyList(sDate, eDate, 3)
                                .Select(x =>
                                {
                                    x.ProgramCode = x.ProgramCode.Trim().ToLower();
                                    return x;
                                })
                                .ToList()
                                .GroupBy(x => new { x.RegionCode })
                                .Select(grp => new MetricModel()
                                {
                                    RegionCode = grp.Key.RegionCode,
                                    Sale = grp.Sum(m => m.Sale),
                                    Click = grp.Sum(m => m.Click),
                                    Impression = grp.Sum(m => m.Impression),
                                    PostClick = grp.Sum(m => m.Click) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Click)) * 100) : decimal.Zero,
                                    PostView = grp.Sum(m => m.Impression) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Impression)) * 100) : decimal.Zero,
                                    ValueOrder = decimal.Zero,
                                    Checkout = grp.Sum(m => m.Checkout),
                                    Product = grp.Sum(m => m.Product),
                                    Basket = grp.Sum(m => m.Basket),
                                    ViewSale = grp.Sum(m => m.ViewSale),
                                    ClickSale = grp.Sum(m => m.ClickSale),
                                    SaleCommission = grp.Sum(m => m.SaleCommission)
                                })
                                .ToList();
                        break;
                }
            }
            else
            {
                // Every userId other than 570 uses this table. Cases 2 and 4 here pass userId to
                // the repository, so their results depend on the caller.
                switch (cId)
                {
                    case 1:
                        // Cases 1, 3 and 5 in this table match each other and their counterparts
                        // in the first table, including the fixed argument 3 passed to the
                        // daily-list query.
                        Data = _iComRepository.GetTrackingHistoryDailyList(sDate, eDate, 3)
                                .Select(x =>
                                {
                                    x.ProgramCode = x.ProgramCode.Trim().ToLower();
                                    return x;
                                })
                                .ToList()
                                .GroupBy(x => new { x.RegionCode })
                                .Select(grp => new MetricModel()
                                {
                                    RegionCode = grp.Key.RegionCode,
                                    Sale = grp.Sum(m => m.Sale),
                                    Click = grp.Sum(m => m.Click),
                                    Impression = grp.Sum(m => m.Impression),
                                    PostClick = grp.Sum(m => m.Click) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Click)) * 100) : decimal.Zero,
                                    PostView = grp.Sum(m => m.Impression) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Impression)) * 100) : decimal.Zero,
                                    ValueOrder = decimal.Zero,
                                    Checkout = grp.Sum(m => m.Checkout),
                                    Product = grp.Sum(m => m.Product),
                                    Basket = grp.Sum(m => m.Basket),
                                    ViewSale = grp.Sum(m => m.ViewSale),
                                    ClickSale = grp.Sum(m => m.ClickSale),
                                    SaleCommission = grp.Sum(m => m.SaleCommission)
                                })
                                .ToList();
                        break;

                    // Case 2 keeps the prospective shape described above: CTR plus the four
                    // prospective totals, with no funnel or commission fields set.
                    case 2:
                        // Same prospective aggregation as in the first table, but the query is
                        // scoped by userId instead of the fixed 65. The nullable-sum and
                        // zero-impression CTR rules are unchanged.
                        Data = _iComRepository.GetTrackingHistoryProspectiveList(userId, sDate, eDate)
                                .Select(x =>
                                {
                                    x.ProgramCode = x.ProgramCode.Trim().ToLower();
                                    return x;
                                })
                                .ToList()
                                .GroupBy(x => new { x.RegionCode })
                                .Select(grp => new MetricModel()
                                {
                                    RegionCode = grp.Key.RegionCode,
                                    Impression = (grp.Sum(m => m.ProspImpression)).Value,
                                    Click = (grp.Sum(m => m.ProspClick)).Value,
                                    Sale = (grp.Sum(m => m.ProspSales)).Value,
                                    ViewSale = (grp.Sum(m => m.ProspViewSales)).Value,
                                    CTR = (grp.Sum(m => m.ProspImpression)).Value > 0 ? (((decimal)((grp.Sum(m => m.ProspClick)).Value) / (decimal)((grp.Sum(m => m.ProspImpression)).Value)) * 100) : decimal.Zero
                                })
                                .ToList();
                        break;

                    // Case 3 is the same daily-list query and aggregation as case 1.
                    case 3:
                        Data = _iComRepository.GetTrackingHistoryDailyList(sDate, eDate, 3)
                                .Select(x =>
                                {
                                    x.ProgramCode = x.ProgramCode.Trim().ToLower();
                                    return x;
                                })
                                .ToList()
                                .GroupBy(x => new { x.RegionCode })
                                .Select(grp => new MetricModel()
                                {
                                    RegionCode = grp.Key.RegionCode,
                                    Sale = grp.Sum(m => m.Sale),
                                    Click = grp.Sum(m => m.Click),
                                    Impression = grp.Sum(m => m.Impression),
                                    PostClick = grp.Sum(m => m.Click) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Click)) * 100) : decimal.Zero,
                                    PostView = grp.Sum(m => m.Impression) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Impression)) * 100) : decimal.Zero,
                                    ValueOrder = decimal.Zero,
                                    Checkout = grp.Sum(m => m.Checkout),
                                    Product = grp.Sum(m => m.Product),
                                    Basket = grp.Sum(m => m.Basket),
                                    ViewSale = grp.Sum(m => m.ViewSale),
                                    ClickSale = grp.Sum(m => m.ClickSale),
                                    SaleCommission = grp.Sum(m => m.SaleCommission)
                                })
                                .ToList();
                        break;

                    // Case 4 is the only case in this table that reads the display history, keyed
                    // by userId, rather than the daily list.
                    case 4:
                        // The display list feeds the same aggregation as the daily list, so its
                        // records expose the same Sale, Click, Impression, funnel and commission
                        // fields. PostClick and PostView keep the same zero-divisor guards.
                        Data = _iComRepository.GetDisplayTrackingHistoryDailyList(sDate, eDate, userId)
                                .Select(x =>
                                {
                                    x.ProgramCode = x.ProgramCode.Trim().ToLower();
                                    return x;
                                })
                                .ToList()
                                .GroupBy(x => new { x.RegionCode })
                                .Select(grp => new MetricModel()
                                {
                                    RegionCode = grp.Key.RegionCode,
                                    Sale = grp.Sum(m => m.Sale),
                                    Click = grp.Sum(m => m.Click),
                                    Impression = grp.Sum(m => m.Impression),
                                    PostClick = grp.Sum(m => m.Click) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Click)) * 100) : decimal.Zero,
                                    PostView = grp.Sum(m => m.Impression) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Impression)) * 100) : decimal.Zero,
                                    ValueOrder = decimal.Zero,
                                    Checkout = grp.Sum(m => m.Checkout),
                                    Product = grp.Sum(m => m.Product),
                                    Basket = grp.Sum(m => m.Basket),
                                    ViewSale = grp.Sum(m => m.ViewSale),
                                    ClickSale = grp.Sum(m => m.ClickSale),
                                    SaleCommission = grp.Sum(m => m.SaleCommission)
                                })
                                .ToList();
                        break;

                    // Case 5 matches cases 1 and 3 of this table.
                    case 5:
                        Data = _iComRepository.GetTrackingHistoryDailyList(sDate, eDate, 3)
                                .Select(x =>
                                {
                                    x.ProgramCode = x.ProgramCode.Trim().ToLower();
                                    return x;
                                })
                                .ToList()
                                .GroupBy(x => new { x.RegionCode })
                                .Select(grp => new MetricModel()
                                {
                                    RegionCode = grp.Key.RegionCode,
                                    Sale = grp.Sum(m => m.Sale),
                                    Click = grp.Sum(m => m.Click),
                                    Impression = grp.Sum(m => m.Impression),
                                    PostClick = grp.Sum(m => m.Click) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Click)) * 100) : decimal.Zero,
                                    PostView = grp.Sum(m => m.Impression) > 0 ? ((decimal)(grp.Sum(m => m.Sale)) / (grp.Sum(m => m.Impression)) * 100) : decimal.Zero,
                                    ValueOrder = decimal.Zero,
                                    Checkout = grp.Sum(m => m.Checkout),
                                    Product = grp.Sum(m => m.Product),
                                    Basket = grp.Sum(m => m.Basket),
                                    ViewSale = grp.Sum(m => m.ViewSale),
                                    ClickSale = grp.Sum(m => m.ClickSale),
                                    SaleCommission = grp.Sum(m => m.SaleCommission)
                                })
                                .ToList();
                        break;
                }
            }

            // Returns the list built by the matched case, or the initial empty list when cId
            // matched no case. Each call builds a new list, so callers may modify it without
            // affecting later calls.
            return Data;
        }

        #endregion RegionalRangeData
    }
}
