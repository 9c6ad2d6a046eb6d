/*
 * Repeats the TrackingHistoryDailyPublisher member list exactly, 35 auto-properties with matching
 * names and nullability, so a record of one shape maps one-to-one onto the other with plain
 * assignments.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryDailyPublisher_Temp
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
        /// TotalClick is stored, not computed from Click and OpClick, so nothing here keeps the
        /// three consistent; whoever sets one must set the others.
        /// </summary>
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
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PlacementId { get; set; }
        /// <summary>
        /// AvgPublisherTraffic and TotalTraffic are long?, wider than the int? counts; copying them
        /// into an int? needs an explicit cast, which in an unchecked context wraps values above
        /// int.MaxValue.
        /// </summary>
        public Nullable<long> AvgPublisherTraffic { get; set; }
        public Nullable<int> BidId { get; set; }
        public Nullable<int> RefPublisherId { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> PageId { get; set; }
        public Nullable<long> TotalTraffic { get; set; }
        public Nullable<int> DefaultCount { get; set; }
        public Nullable<System.DateTime> ddate { get; set; }
        public Nullable<short> TargetTypeId { get; set; }
        public Nullable<bool> IsCPACampaign { get; set; }
        public Nullable<bool> ClientPremChannel { get; set; }
        public string IpCountry { get; set; }
    }
}
