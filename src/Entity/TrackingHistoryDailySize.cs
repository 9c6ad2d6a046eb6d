/*
 * Holds one daily record keyed by program, region and network codes plus SizeCode, with the core
 * click, sale and commission counts but no publisher, bid or currency members.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryDailySize
    {
        public System.DateTime ReportDate { get; set; }
        public Nullable<int> ID { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> Impression { get; set; }
        public Nullable<int> AdImpression { get; set; }
        public Nullable<int> Click { get; set; }
        public Nullable<int> OpClick { get; set; }
        public Nullable<int> TotalClick { get; set; }
        public Nullable<int> Sale { get; set; }
        public Nullable<decimal> SaleCommission { get; set; }
        public Nullable<int> SubIdSale { get; set; }
        public Nullable<decimal> SubIdSaleCommission { get; set; }
        public Nullable<int> ViewSale { get; set; }
        public Nullable<int> IsClickSale { get; set; }
        public Nullable<int> OP { get; set; }
        public Nullable<int> BK { get; set; }
        public Nullable<int> TY { get; set; }
        public Nullable<int> PR { get; set; }
        /// <summary>
        /// SizeCode is short?, so assigning it from an int needs an explicit cast, and a null
        /// SizeCode leaves a record with no size at all.
        /// </summary>
        public Nullable<short> SizeCode { get; set; }
    }
}
