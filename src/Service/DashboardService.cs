/*
 * Turns a list of metric rows into a series of doubles for one metric chosen by name. The
 * repository behind it comes either from a caller or from a default built over a new
 * RetargetingReportEntities context. Each matched metric name reads one column from every row,
 * keeping the rows' order.
 */
using Partner.GarreLia.Models;
using System.Collections.Generic;
using System.Linq;
using Partner.GarreLia.Repository;
using Partner.GarreLia.Entity;

namespace Partner.GarreLia.Service
{
    public partial class DashboardService
    {
        /// <summary>
        /// Set by whichever constructor ran.
        /// </summary>
        ICommonRepository _iComRepository;
        public DashboardService()
        {
            _iComRepository = new CommonRepository(new RetargetingReportEntities());
        }
        /// <summary>
        /// Uses the repository the caller passes, so no default data context is created.
        /// </summary>
        public DashboardService(ICommonRepository _iComRepository)
        {
            this._iComRepository = _iComRepository;
        }

        /// <summary>
        /// Compares the metric name exactly and case-sensitively against fixed names. For example,
        /// "Click" over two rows with Click 3 and 5 gives [3.0, 5.0]. A null dataList throws only
        /// when the name matches, because only then is Select called.
        /// </summary>
        public List<double> GetAssignedMetric(List<MetricModel> dataList, string metric)
        {
            // Starts empty, so an unmatched name returns an empty list rather than null.
            var _list = new List<double>();
            switch (metric)
            {
                case "Impression":
                    _list = dataList.Select(x => (double)x.Impression).ToList();
                    break;
                case "Sale":
                    _list = dataList.Select(x => (double)x.Sale).ToList();
                    break;
                case "Click":
                    _list = dataList.Select(x => (double)x.Click).ToList();
                    break;
                case "CTR":
                    _list = dataList.Select(x => (double)x.CTR).ToList();
                    break;
                case "CR":
                    _list = dataList.Select(x => (double)x.CR).ToList();
                    break;
                case "FC":
                    _list = dataList.Select(x => (double)x.FC).ToList();
                    break;
                case "PostView":
                    _list = dataList.Select(x => (double)x.PostView).ToList();
                    break;
                case "PostClick":
                    _list = dataList.Select(x => (double)x.PostClick).ToList();
                    break;
                case "Checkout":
                    _list = dataList.Select(x => (double)x.Checkout).ToList();
                    break;
                case "Basket":
                    _list = dataList.Select(x => (double)x.Basket).ToList();
                    break;
                case "Product":
                    _list = dataList.Select(x => (double)x.Product).ToList();
                    break;
                case "ViewSale":
                    _list = dataList.Select(x => (double)x.ViewSale).ToList();
                    break;
                case "ClickSale":
                    _list = dataList.Select(x => (double)x.ClickSale).ToList();
                    break;
                case "SaleCommission":
                    _list = dataList.Select(x => (double)x.SaleCommission).ToList();
                    break;
                // Names such as "click" or "" land here and leave the list empty.
                default:
                    break;
            }
            return _list;
        }
    }
}
