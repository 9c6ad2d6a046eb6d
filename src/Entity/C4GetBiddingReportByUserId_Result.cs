/*
 * Bidding report row: bid amount with currency code, an ImpClick count, program, region and
 * network names, commission type and two added dates.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class C4GetBiddingReportByUserId_Result
    {
        public Nullable<decimal> BidAmount { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> ImpClick { get; set; }
        public Nullable<System.DateTime> AddedDate { get; set; }
        public string ProgramName { get; set; }
        public string RegionName { get; set; }
        public string NetworkName { get; set; }
        /// <summary>
        /// A separate date from AddedDate; nothing here ties the two together.
        /// </summary>
        public Nullable<System.DateTime> AddedDate1 { get; set; }
        public string CommissionType { get; set; }
    }
}
