/*
 * Holds one live publisher record keyed by PId with counts, bid and traffic members and
 * UpdatedDate; compared with TrackingHistoryDailyPublisher it lacks ReportDate, CurCode and ddate.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryLivePublisher
    {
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
        /// <summary>
        /// PublisherId, PlacementId and RefPublisherId are plain int here but int? on the daily
        /// publisher classes, so copying from there needs .Value, which throws
        /// InvalidOperationException on null, or GetValueOrDefault(), which turns null into 0.
        /// </summary>
        public int PublisherId { get; set; }
        public int PlacementId { get; set; }
        public Nullable<long> AvgPublisherTraffic { get; set; }
        public Nullable<int> BidId { get; set; }
        public int RefPublisherId { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public Nullable<int> PageId { get; set; }
        /// <summary>
        /// TotalTraffic is int? here but long? on the daily publisher classes; going from daily to
        /// live needs an explicit (int?) cast, which in an unchecked context wraps any value above
        /// int.MaxValue.
        /// </summary>
        public Nullable<int> TotalTraffic { get; set; }
        public Nullable<int> DefaultCount { get; set; }
        public Nullable<short> TargetTypeId { get; set; }
        public Nullable<bool> IsCPACampaign { get; set; }
        public Nullable<bool> ClientPremChannel { get; set; }
        public string IpCountry { get; set; }
    }
}
