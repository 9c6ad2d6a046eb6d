/*
 * Builds a per-day series of metric rows for one dashboard chart, picked by a chart id and a user
 * id, over a start and end date. Rows come from one of three sources: the retargeting helper on
 * this class, the repository's prospective tracking history, or the repository's daily display
 * tracking history. In every case the rows are grouped by program code and report date, and each
 * group is summed into a new MetricModel. Ratio fields are worked out from the summed totals of
 * the group. A chart id with no matching case yields an empty list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Partner.GarreLia.Models;


namespace Partner.GarreLia.Service
{
    public partial class DashboardService
    {
        /// <summary>
        /// Returns one MetricModel per distinct program code and report date pair. ProgramCode is
        /// not copied into the result, so two programs active on the same day give two rows with
        /// the same ReportDate. The method has no state of its own and each call reads its source
        /// afresh.
        /// </summary>
        public List<MetricModel> ClientRangeData(int cId, int userId, DateTime sDate, DateTime eDate)
        {
            // Starts as an empty list so that a cId outside 1 to 5 returns an empty result rather
            // than null.
            var itemList = new List<MetricModel>();
            // For this one user id the sources are queried with fixed literal ids (3 and 65)
            // instead of userId, so the caller's id only picks the branch here.
            if (userId == 570)
            {
                // In this branch cases 1, 3, 4 and 5 run the same retargeting query and
                // projection, and only case 2 reads a different source.
                switch (cId)
                {
                    case 1:
                        // Sums each program and day group, then derives PostClick as sales over
                        // clicks times 100 and PostView as sales over impressions times 100. For
                        // example, 3 sales, 60 clicks and 1200 impressions give PostClick 5 and
                        // PostView 0.25. The casts to decimal keep the division fractional. A zero
                        // denominator gives 0 instead of throwing.
                        itemList = GetRetargetingData(sDate, eDate, 3).GroupBy(x => new { x.ProgramCode, x.ReportDate }).Select(grp => new MetricModel
                        {
                            ReportDate = grp.Key.ReportDate,
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Click))) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Impression))) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        }).ToList();
                        // Without this break, C# would not compile the case, since a switch
                        // section may not fall through.
                        break;
                    case 2:
                        // The repository call takes the id first and the dates after, which is not
                        // the order GetRetargetingData uses. The results are materialized with
                        // ToList after the normalizing Select, so every row is cleaned before
                        // grouping.
                        itemList = _iComRepository.GetTrackingHistoryProspectiveList(65, sDate, eDate).Select(x =>
                        {
                            // Trimming and lower-casing the code makes values that differ only in
                            // case or surrounding spaces fall into the same group. A null
                            // ProgramCode would throw here.
                            x.ProgramCode = x.ProgramCode.Trim().ToLower();
                            return x;
                        }
                        ).ToList().GroupBy(x => new { x.ProgramCode, x.ReportDate }).Select(grp => new MetricModel
                        {
                            ReportDate = grp.Key.ReportDate,
                            Impression = grp.Sum(m => m.ProspImpression).Value,
                            Click = grp.Sum(m => m.ProspClick).Value,
                            Sale = grp.Sum(m => m.ProspSales).Value,
                            ViewSale = grp.Sum(m => m.ProspViewSales).Value,
                            CTR = grp.Sum(m => m.ProspImpression).Value > 0 ? Convert.ToDecimal(grp.Sum(m => m.ProspClick).Value) / Convert.ToDecimal(grp.Sum(m => m.ProspImpression).Value) * 100 : 0,
                        }).ToList();
                        break;
                    case 3:
                        // Same retargeting query and projection as case 1, again with the fixed id
                        // 3.
                        itemList = GetRetargetingData(sDate, eDate, 3).GroupBy(x => new { x.ProgramCode, x.ReportDate }).Select(grp => new MetricModel
                        {
                            ReportDate = grp.Key.ReportDate,
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Click))) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Impression))) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        }).ToList();
                        break;
                    case 4:
                        // In this branch case 4 reads retargeting data, while for other users it
                        // reads the daily display history.
                        itemList = GetRetargetingData(sDate, eDate, 3).GroupBy(x => new { x.ProgramCode, x.ReportDate }).Select(grp => new MetricModel
                        {
                            ReportDate = grp.Key.ReportDate,
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Click))) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Impression))) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        }).ToList();
                        break;
                    case 5:
                        // Same retargeting query and projection as cases 1, 3 and 4 of this
                        // branch.
                        itemList = GetRetargetingData(sDate, eDate, 3).GroupBy(x => new { x.ProgramCode, x.ReportDate }).Select(grp => new MetricModel
                        {
                            ReportDate = grp.Key.ReportDate,
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Click))) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Impression))) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        }).ToList();
                        break;
                }
            }
            else
            {
                // For every other user the caller's userId is passed through to the chosen source.
                switch (cId)
                {
                    case 1:
                        // Same grouping and ratio arithmetic as the fixed-id branch, but scoped to
                        // userId. Retargeting rows are grouped without trimming, so codes that
                        // differ in case or spacing stay in separate groups.
                        itemList = GetRetargetingData(sDate, eDate, userId).GroupBy(x => new { x.ProgramCode, x.ReportDate }).Select(grp => new MetricModel
                        {
                            ReportDate = grp.Key.ReportDate,
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Click))) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Impression))) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        }).ToList();
                        break;
                    case 2:
                        // Same prospective projection as the fixed-id branch, with userId in place
                        // of the literal id.
                        itemList = _iComRepository.GetTrackingHistoryProspectiveList(userId, sDate, eDate).Select(x =>
                        {
                            // Normalizes the code before grouping, so the same null-code rule
                            // applies.
                            x.ProgramCode = x.ProgramCode.Trim().ToLower();
                            return x;
                        }
                        ).ToList().GroupBy(x => new { x.ProgramCode, x.ReportDate }).Select(grp => new MetricModel
                        {
                            ReportDate = grp.Key.ReportDate,
                            Impression = grp.Sum(m => m.ProspImpression).Value,
                            Click = grp.Sum(m => m.ProspClick).Value,
                            Sale = grp.Sum(m => m.ProspSales).Value,
                            ViewSale = grp.Sum(m => m.ProspViewSales).Value,
                            CTR = grp.Sum(m => m.ProspImpression).Value > 0 ? Convert.ToDecimal(grp.Sum(m => m.ProspClick).Value) / Convert.ToDecimal(grp.Sum(m => m.ProspImpression).Value) * 100 : 0,
                        }).ToList();
                        break;
                    case 3:
                        // Identical to case 1 of this branch. Both call GetRetargetingData with
                        // userId and project it the same way.
                        itemList = GetRetargetingData(sDate, eDate, userId).GroupBy(x => new { x.ProgramCode, x.ReportDate }).Select(grp => new MetricModel
                        {
                            ReportDate = grp.Key.ReportDate,
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Click))) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Impression))) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        }).ToList();
                        break;
                    case 4:
                        // This source takes the dates first and userId last. It is the only case
                        // that reads daily display history, and it applies the same sums and ratio
                        // formulas as the retargeting cases.
                        itemList = _iComRepository.GetDisplayTrackingHistoryDailyList(sDate, eDate, userId).Select(x =>
                        {
                            // Trims and lower-cases the program code before grouping, unlike the
                            // retargeting cases, so variants of a code merge into one row per day.
                            x.ProgramCode = x.ProgramCode.Trim().ToLower();
                            return x;
                        }
                        ).ToList().GroupBy(x => new { x.ProgramCode, x.ReportDate }).Select(grp => new MetricModel
                        {
                            ReportDate = grp.Key.ReportDate,
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Click))) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Impression))) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        }).ToList();
                        break;
                    case 5:
                        // Identical to cases 1 and 3 of this branch.
                        itemList = GetRetargetingData(sDate, eDate, userId).GroupBy(x => new { x.ProgramCode, x.ReportDate }).Select(grp => new MetricModel
                        {
                            ReportDate = grp.Key.ReportDate,
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Click))) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? Convert.ToDecimal(grp.Sum(m => m.Sale)) / (Convert.ToDecimal(grp.Sum(m => m.Impression))) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        }).ToList();
                        break;
                }
            }
            // Returns whatever the chosen case built. The list is in group order as produced by
            // LINQ GroupBy, that is, the order in which each program and date pair first appears
            // in the source, not sorted by date.
            return itemList;
        }
    }
}
