/*
 * Holds one daily record with the core counts plus commission, publisher and bid members; unlike
 * TrackingHistoryDailyTemp1 it has MopClick and lacks the client, cookie and view sale breakdown.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryDaily_Temp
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
        /// <summary>
        /// MopClick is one more nullable click count beside Click and OpClick; TotalClick is a
        /// separate stored member, not derived from these.
        /// </summary>
        public Nullable<int> MopClick { get; set; }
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
        public Nullable<short> TargetTypeId { get; set; }
        public Nullable<int> SuClick { get; set; }
        public Nullable<decimal> Commission { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PlacementId { get; set; }
        public Nullable<int> BidId { get; set; }
        public string CommissionCurrency { get; set; }
        /// <summary>
        /// IsPublisher is bool?, so code reading it must decide how a null counts, for example
        /// GetValueOrDefault() treats null as false.
        /// </summary>
        public Nullable<bool> IsPublisher { get; set; }
        public string IpCountry { get; set; }
    }
}
