/*
 * Records cost and revenue for a client on a report date, with a status flag and an update date.
 * All values except the Id are nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class StatCostRevenue
    {
        public int StatCostRevenueId { get; set; }
        public Nullable<System.DateTime> ReportDate { get; set; }
        public Nullable<int> ClientId { get; set; }
        /// <summary>
        /// Cost and Revenue are decimal?, so they keep exact decimal amounts, and null differs from
        /// 0.
        /// </summary>
        public Nullable<decimal> Cost { get; set; }
        public Nullable<decimal> Revenue { get; set; }
        public Nullable<bool> Status { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
    }
}
