using System.Collections.Generic;
using System.Linq;
using Partner.GarreLia.Models;

namespace Partner.GarreLia.Service
{
    public partial class DashboardService
    {
        /// <summary>
        /// These top-ten methods rank by Impression and return a new list, leaving the caller's
        /// list unsorted.
        /// </summary>
        public List<MetricModel> GetTopAffiliates(List<MetricModel> committedData)
        {
            // Only the local is reassigned. The ranking below builds its own list.
            var returnMatrics = committedData;
            // OrderByDescending is a stable sort, so rows with equal Impression keep their input
            // order, and a tie at tenth place is cut by that order. Fewer than ten rows returns
            // all of them, and an empty list returns an empty list.
            returnMatrics = returnMatrics.OrderByDescending(m => m.Impression).Take(10).ToList();
            return returnMatrics;



        }

        /// <summary>
        /// This ranks exactly as GetTopAffiliates does, so the same input gives the same ten rows
        /// from each of these methods.
        /// </summary>
        public List<MetricModel> GetTopCreatives(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;
            returnMatrics = returnMatrics.OrderByDescending(m => m.Impression).Take(10).ToList();
            return returnMatrics;
        }

        public List<MetricModel> GetTopProducts(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;
           

            returnMatrics = returnMatrics.OrderByDescending(m => m.Impression).Take(10).ToList();

            return returnMatrics;
        }

        public List<MetricModel> GetTopCampaigns(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;
            returnMatrics = returnMatrics.OrderByDescending(m => m.Impression).Take(10).ToList();
            return returnMatrics;
        }

        public List<MetricModel> GetCategoryCPMs(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;
            returnMatrics = returnMatrics.OrderByDescending(m => m.Impression).Take(10).ToList();
            return returnMatrics;
        }



        public List<MetricModel> GetSalesvsCTR(List<MetricModel> committedData)
        {
            var returnMatrics = committedData;

            // The last row sets the window, so the input must be sorted by DateKey; an empty list
            // makes lastMonth null and the filter throws.
            var lastMonth = returnMatrics.LastOrDefault();

            // The lower bound is inclusive and there is no upper bound, so a row dated after the
            // last row is kept. AddMonths keeps the day of the month, or moves it to that month's
            // last day where the day does not exist. The result is oldest first, and rows with
            // equal DateKey stay in input order.
            returnMatrics = returnMatrics
            .Where(m => m.DateKey >= lastMonth.DateKey.AddMonths(-12))
            .OrderBy(m => m.DateKey)
            .ToList();

            return returnMatrics;
        }

        /// <summary>
        /// statWise is computed for the chosen metric but is never placed in the result, so this
        /// always returns an empty list; an unknown selectType sorts by Impression.
        /// </summary>
        public List<dynamic> GetDashboardData(List<MetricModel> committedData, string selectType)
        {
            var returnData = new List<dynamic>();
            var statWise = committedData;
            // Matching is exact and case-sensitive. A null selectType, or a name in another case,
            // falls to default.
            switch (selectType)
            {
                case "Impression":
                    statWise = committedData.OrderByDescending(m => m.Impression).Take(10).ToList();
                    break;
                case "Sale":
                    statWise = committedData.OrderByDescending(m => m.Sale).Take(10).ToList();
                    break;
                case "Click":
                    statWise = committedData.OrderByDescending(m => m.Click).Take(10).ToList();
                    break;
                case "CTR":
                    statWise = committedData.OrderByDescending(m => m.CTR).Take(10).ToList();
                    break;
                case "CR":
                    statWise = committedData.OrderByDescending(m => m.CR).Take(10).ToList();
                    break;
                case "FC":
                    statWise = committedData.OrderByDescending(m => m.FC).Take(10).ToList();
                    break;
                case "PostView":
                    statWise = committedData.OrderByDescending(m => m.PostView).Take(10).ToList();
                    break;
                case "PostClick":
                    statWise = committedData.OrderByDescending(m => m.PostClick).Take(10).ToList();
                    break;
                case "Checkout":
                    statWise = committedData.OrderByDescending(m => m.Checkout).Take(10).ToList();
                    break;
                case "Basket":
                    statWise = committedData.OrderByDescending(m => m.Basket).Take(10).ToList();
                    break;
                case "Product":
                    statWise = committedData.OrderByDescending(m => m.Product).Take(10).ToList();
                    break;
                case "ViewSale":
                    statWise = committedData.OrderByDescending(m => m.ViewSale).Take(10).ToList();
                    break;
                case "ClickSale":
                    statWise = committedData.OrderByDescending(m => m.ClickSale).Take(10).ToList();
                    break;
                case "SaleCommission":
                    statWise = committedData.OrderByDescending(m => m.SaleCommission).Take(10).ToList();
                    break;
                default:
                    statWise = committedData.OrderByDescending(m => m.Impression).Take(10).ToList();
                    break;
            }

            returnData = new List<dynamic>();


            return returnData;
        }

    }
}
