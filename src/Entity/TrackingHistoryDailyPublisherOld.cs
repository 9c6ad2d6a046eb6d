/*
 * Has the same 35 property names and types as TrackingHistoryDailyPublisher, in the same order, so
 * values copy member by member between the two without conversion; there is no logic of its own.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryDailyPublisherOld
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
        /// <summary>
        /// SaleCommission, SubIdSaleCommission and BidAmount are decimal?, which keeps base-ten
        /// amounts exact; CurCode is a separate string and nothing here links an amount to it.
        /// </summary>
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
        public Nullable<long> AvgPublisherTraffic { get; set; }
        public Nullable<int> BidId { get; set; }
        public Nullable<int> RefPublisherId { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> PageId { get; set; }
        public Nullable<long> TotalTraffic { get; set; }
        public Nullable<int> DefaultCount { get; set; }
        /// <summary>
        /// ddate is a nullable DateTime kept apart from the non-nullable ReportDate, so a record
        /// can carry a ReportDate while ddate is still null.
        /// </summary>
        public Nullable<System.DateTime> ddate { get; set; }
        public Nullable<short> TargetTypeId { get; set; }
        /// <summary>
        /// IsCPACampaign and ClientPremChannel are bool?, so a test must compare with == true or ==
        /// false; a plain if on them does not compile.
        /// </summary>
        public Nullable<bool> IsCPACampaign { get; set; }
        public Nullable<bool> ClientPremChannel { get; set; }
        public string IpCountry { get; set; }
    }
}
