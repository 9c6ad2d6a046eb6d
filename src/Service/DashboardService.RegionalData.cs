/*
 * Rolls a client's metric rows for a date range up into one row per region code, summing the
 * counts and computing click and view sale rates. The rows come from ClientRangeData; a single
 * LINQ group-by does the aggregation.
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
        /// description: This method is responsible to calculate regional performance of a client and output data.
        /// </summary>
        /// <param name="cId">Client id</param>
        /// <param name="userId">User id</param>
        /// <param name="sDate">Start date</param>
        /// <param name="eDate">End Date</param>
        /// <returns></returns>
        public List<MetricModel> ClientRegionalData(int cId, int userId, DateTime sDate, DateTime eDate)
        {
            List<MetricModel> reportData = new List<MetricModel>();
            // A user id of 570 is passed on as 3; any other id is used unchanged.
            userId = userId == 570 ? 3 : userId;
            List<MetricModel> clientData = ClientRangeData(cId, userId, sDate, eDate);

            //Calculate OverAll KPI
            reportData = (from data in clientData
                          group data by data.RegionCode into grp
                          select new MetricModel
                          {
                              // PostClick and PostView are sales per click or impression times
                              // 100, and 0 when the divisor is 0. For example, 5 sales on 200
                              // clicks gives 2.5. ValueOrder is always 0.
                              RegionCode = grp.Key,
                              Sale = grp.Sum(m => m.Sale),
                              Click = grp.Sum(m => m.Click),
                              Impression = grp.Sum(m => m.Impression),
                              PostClick = grp.Sum(m => m.Click) > 0 ? (((decimal)grp.Sum(m => m.Sale) / grp.Sum(m => m.Click)) * 100) : 0,
                              PostView = grp.Sum(m => m.Impression) > 0 ? (((decimal)grp.Sum(m => m.Sale) / grp.Sum(m => m.Impression)) * 100) : 0,
                              ValueOrder = 0,
                              Checkout = grp.Sum(m => m.Checkout),
                              Product = grp.Sum(m => m.Product),
                              Basket = grp.Sum(m => m.Basket),
                              ViewSale = grp.Sum(m => m.ViewSale),
                              ClickSale = grp.Sum(m => m.ClickSale),
                              SaleCommission = grp.Sum(m => m.SaleCommission)
                          }).ToList();

            // The list is empty when no rows were found. Regions appear in the order they first
            // occur in clientData.
            return reportData;
        }
    }
}
