/*
 * Builds one summary MetricModel of a client's tracking figures for a channel and date range.
 * ClientData picks a repository query by channel, sums all returned rows into one model, and then
 * fills the average order value and currency from the dashboard sales list for the same range and
 * user. The Display and video channels share one mapping of sales, clicks, impressions, post-click
 * and post-view rates and basket counts. Prospective maps its own Prosp columns and a
 * click-through rate instead. All reads go through the _iComRepository field that this partial
 * class shares with the rest of DashboardService.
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
        /// Returns the summed figures for channelId between startDate and endDate. It returns null
        /// when the chosen query yields no rows. It returns an empty MetricModel when channelId
        /// matches none of the cases.
        /// </summary>
        public MetricModel ClientData(int channelId, int userId, DateTime startDate, DateTime endDate)
        {
            // This starting value is only returned for an unmatched channel. Every matched case
            // overwrites it with the result of FirstOrDefault, which can be null.
            MetricModel data = new MetricModel();

            // Account 570 sees figures from fixed source accounts instead of its own: 3 for the
            // tracking-history channels and 65 for Prospective. Every other user reads its own
            // rows. All rows of the range form one group, so the figures are the client's totals.
            if (userId == 570)
            {
                // Each case builds its model from a constant GroupBy key, which gives one group
                // for any non-empty result and no group for an empty one.
                switch (channelId)
                {
                    // Display, VideoPreRoll, VideoInRead and VideoPostRoll here all run the same
                    // query on source account 3 with the same mapping, so their results do not
                    // differ by channel.
                    case (int)Channel.Display:
                        // ToList runs the query before grouping, so the grouping and sums run in
                        // memory. The Select trims and lower-cases ProgramCode on the returned row
                        // objects in place. Rows with a null ProgramCode would throw at Trim.
                        data = _iComRepository.GetDisplayTrackingHistoryDailyList(startDate, endDate, 3)
                        .Select(x => { x.ProgramCode = x.ProgramCode.Trim().ToLower(); return x; })
                        .ToList()
                        .GroupBy(x => userId)
                        .Select(grp => new MetricModel
                        {
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Click) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Impression) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        })
                        .FirstOrDefault();
                        break;
                    // Prospective is mapped from ProspImpression, ProspClick, ProspSales and
                    // ProspViewSales. PostClick, PostView, basket counts and commission are left
                    // at their defaults.
                    case (int)Channel.Prospective:
                        // The Prosp sums are nullable and are unwrapped with Value. CTR is clicks
                        // per hundred impressions, so 25 clicks on 5,000 impressions gives 0.5,
                        // and it is 0 when there are no impressions.
                        data = _iComRepository.GetTrackingHistoryProspectiveList(65, startDate, endDate)
                            .GroupBy(x => userId)
                            .Select(grp => new MetricModel
                            {
                                Impression = grp.Sum(m => m.ProspImpression).Value,
                                Click = grp.Sum(m => m.ProspClick).Value,
                                Sale = grp.Sum(m => m.ProspSales).Value,
                                ViewSale = grp.Sum(m => m.ProspViewSales).Value,
                                CTR = grp.Sum(m => m.ProspImpression).Value > 0 ? (decimal)grp.Sum(m => m.ProspClick).Value / (decimal)grp.Sum(m => m.ProspImpression).Value * 100 : 0,
                            })
                            .FirstOrDefault();
                        break;
                    // Same query, source account and mapping as Display in this branch.
                    case (int)Channel.VideoPreRoll:
                        data = _iComRepository.GetDisplayTrackingHistoryDailyList(startDate, endDate, 3)
                        .Select(x => { x.ProgramCode = x.ProgramCode.Trim().ToLower(); return x; })
                        .ToList()
                        .GroupBy(x => userId)
                        .Select(grp => new MetricModel
                        {
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Click) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Impression) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        })
                        .FirstOrDefault();
                        break;
                    // Same query, source account and mapping as Display in this branch.
                    case (int)Channel.VideoInRead:
                        data = _iComRepository.GetDisplayTrackingHistoryDailyList(startDate, endDate, 3)
                        .Select(x => { x.ProgramCode = x.ProgramCode.Trim().ToLower(); return x; })
                        .ToList()
                        .GroupBy(x => userId)
                        .Select(grp => new MetricModel
                        {
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Click) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Impression) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        })
                        .FirstOrDefault();
                        break;
                    // Same query, source account and mapping as Display in this branch.
                    case (int)Channel.VideoPostRoll:
                        data = _iComRepository.GetDisplayTrackingHistoryDailyList(startDate, endDate, 3)
                        .Select(x => { x.ProgramCode = x.ProgramCode.Trim().ToLower(); return x; })
                        .ToList()
                        .GroupBy(x => userId)
                        .Select(grp => new MetricModel
                        {
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Click) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Impression) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        })
                        .FirstOrDefault();
                        break;
                    // An unknown channel leaves data as the empty model, which still gets
                    // ValueOrder and CurrencyCode set below.
                    default:
                        break;
                }
            }
            else
            {
                // For every other user, each query is filtered by the caller's own userId.
                switch (channelId)
                {
                    case (int)Channel.Display:
                        // PostClick is sales per hundred clicks and PostView is sales per hundred
                        // impressions, both in decimal arithmetic. For example, 6 sales on 300
                        // clicks gives a PostClick of 2. Each rate is 0 when its divisor sum is 0.
                        // ValueOrder is set to 0 here and replaced after the switch.
                        data = _iComRepository.GetDisplayTrackingHistoryDailyList(startDate, endDate, userId)
                        .Select(x => { x.ProgramCode = x.ProgramCode.Trim().ToLower(); return x; })
                        .ToList()
                        .GroupBy(x => userId)
                        .Select(grp => new MetricModel
                        {
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Click) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Impression) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        })
                        .FirstOrDefault();
                        break;
                    // Same Prospective mapping and CTR rule as for account 570, but read with the
                    // caller's own userId.
                    case (int)Channel.Prospective:
                        data = _iComRepository.GetTrackingHistoryProspectiveList(userId, startDate, endDate)
                            .GroupBy(x => userId)
                            .Select(grp => new MetricModel
                            {
                                Impression = grp.Sum(m => m.ProspImpression).Value,
                                Click = grp.Sum(m => m.ProspClick).Value,
                                Sale = grp.Sum(m => m.ProspSales).Value,
                                ViewSale = grp.Sum(m => m.ProspViewSales).Value,
                                CTR = grp.Sum(m => m.ProspImpression).Value > 0 ? (decimal)grp.Sum(m => m.ProspClick).Value / (decimal)grp.Sum(m => m.ProspImpression).Value * 100 : 0,
                            })
                            .FirstOrDefault();
                        break;
                    // Same query and mapping as Display in this branch.
                    case (int)Channel.VideoPreRoll:
                        data = _iComRepository.GetDisplayTrackingHistoryDailyList(startDate, endDate, userId)
                        .Select(x => { x.ProgramCode = x.ProgramCode.Trim().ToLower(); return x; })
                        .ToList()
                        .GroupBy(x => userId)
                        .Select(grp => new MetricModel
                        {
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Click) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Impression) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        })
                        .FirstOrDefault();
                        break;
                    case (int)Channel.VideoInRead:
                        data = _iComRepository.GetDisplayTrackingHistoryDailyList(startDate, endDate, userId)
                        .Select(x => { x.ProgramCode = x.ProgramCode.Trim().ToLower(); return x; })
                        .ToList()
                        .GroupBy(x => userId)
                        .Select(grp => new MetricModel
                        {
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Click) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Impression) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        })
                        .FirstOrDefault();
                        break;
                    case (int)Channel.VideoPostRoll:
                        // Unlike the other video channels in this branch, post-roll reads from
                        // GetTrackingHistoryDailyList rather than the display history list. It
                        // then applies the same trimming and mapping.
                        data = _iComRepository.GetTrackingHistoryDailyList(startDate, endDate, userId)
                        .Select(x => { x.ProgramCode = x.ProgramCode.Trim().ToLower(); return x; })
                        .ToList()
                        .GroupBy(x => userId)
                        .Select(grp => new MetricModel
                        {
                            Sale = grp.Sum(m => m.Sale),
                            Click = grp.Sum(m => m.Click),
                            Impression = grp.Sum(m => m.Impression),
                            PostClick = grp.Sum(m => m.Click) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Click) * 100 : 0,
                            PostView = grp.Sum(m => m.Impression) > 0 ? (decimal)grp.Sum(m => m.Sale) / (decimal)grp.Sum(m => m.Impression) * 100 : 0,
                            ValueOrder = 0,
                            Checkout = grp.Sum(m => m.Checkout),
                            Product = grp.Sum(m => m.Product),
                            Basket = grp.Sum(m => m.Basket),
                            ViewSale = grp.Sum(m => m.ViewSale),
                            ClickSale = grp.Sum(m => m.ClickSale),
                            SaleCommission = grp.Sum(m => m.SaleCommission)
                        })
                        .FirstOrDefault();
                        break;
                    // As in the other branch, an unknown channel keeps the empty model.
                    default:
                        break;
                }
            }

            // The sales rows are read with the caller's userId in both branches, including for
            // account 570.
            List<ReportDtoModel> model = _iComRepository.GetDashboardSales(startDate, endDate, userId);

            // A null data, from an empty query result, skips this step and is returned as null.
            if (data != null && model != null)
            {
                // ValueOrder is the total sales Amount divided by the summed Sale count. For
                // example, amounts totalling 1,000 over 40 sales give 25. It is 0 when there are
                // no sales, which avoids division by zero.
                data.ValueOrder = data.Sale > 0 ? (decimal)model.Sum(m => m.Amount) / (decimal)data.Sale : 0;
                // Takes the CostCurrency of the first sales row only. An empty list gives the
                // default value.
                data.CurrencyCode = model.Select(m => m.CostCurrency).FirstOrDefault();
            }

            // The caller gets null, an empty model, or the filled summary, depending on the
            // channel and the rows found.
            return data;
        }
    }
}
