/*
 * Matches TrackingHistoryLivePublisher member for member, except that BidId is a plain int and
 * there is no IpCountry, so copying live to temp drops IpCountry and must resolve a null BidId.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryLivePublisher_Temp
    {
        /// <summary>
        /// PId, PublisherId, PlacementId, BidId and RefPublisherId are the five plain int members;
        /// an object created without setting them holds 0 in each.
        /// </summary>
        public int PId { get; set; }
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
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public int PublisherId { get; set; }
        public int PlacementId { get; set; }
        public Nullable<long> AvgPublisherTraffic { get; set; }
        /// <summary>
        /// BidId cannot be null here; assigning from a null int? needs GetValueOrDefault(), which
        /// yields 0, or .Value, which throws.
        /// </summary>
        public int BidId { get; set; }
        public int RefPublisherId { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public Nullable<int> PageId { get; set; }
        public Nullable<int> TotalTraffic { get; set; }
        public Nullable<int> DefaultCount { get; set; }
        public Nullable<short> TargetTypeId { get; set; }
        public Nullable<bool> IsCPACampaign { get; set; }
        public Nullable<bool> ClientPremChannel { get; set; }
    }
}
