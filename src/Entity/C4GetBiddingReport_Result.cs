/*
 * Has the same nine properties, types and order as C4GetBiddingReportByUserId_Result, so one
 * copies into the other field by field.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class C4GetBiddingReport_Result
    {
        public Nullable<decimal> BidAmount { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> ImpClick { get; set; }
        public Nullable<System.DateTime> AddedDate { get; set; }
        public string ProgramName { get; set; }
        public string RegionName { get; set; }
        public string NetworkName { get; set; }
        /// <summary>
        /// Holds its own value; it is not derived from AddedDate.
        /// </summary>
        public Nullable<System.DateTime> AddedDate1 { get; set; }
        public string CommissionType { get; set; }
    }
}
