/*
 * Holds one live record keyed by the non-nullable Lid, carrying the core counts, commissions,
 * publisher and bid members, a sale-source breakdown and UpdatedDate; there is no ReportDate, so
 * time comes only from the nullable UpdatedDate.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryLive
    {
        /// <summary>
        /// Lid is a plain int defaulting to 0, while ID beside it is nullable, so an unset Lid
        /// reads as 0, not null.
        /// </summary>
        public int Lid { get; set; }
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
        /// PrevImpression is a second impression count kept beside Impression; nothing in this
        /// class computes one from the other.
        /// </summary>
        public Nullable<int> PrevImpression { get; set; }
        public Nullable<short> TargetTypeId { get; set; }
        public Nullable<int> SuClick { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PlacementId { get; set; }
        public Nullable<int> BidId { get; set; }
        public Nullable<bool> IsPublisher { get; set; }
        public Nullable<decimal> Commission { get; set; }
        public string CommissionCurrency { get; set; }
        public string IpCountry { get; set; }
        public Nullable<int> ClientSaleCount { get; set; }
        public Nullable<int> CookieSaleCount { get; set; }
        public Nullable<decimal> ClientSaleCommission { get; set; }
        public Nullable<decimal> CookieSaleCommission { get; set; }
        public Nullable<decimal> viewSaleCommission { get; set; }
        /// <summary>
        /// NatSale and MopClick appear here and on TrackingHistoryLive140119 and
        /// TrackingHistoryLiveNew but not on TrackingHistoryLive_Temp, so copying into that shape
        /// drops them.
        /// </summary>
        public Nullable<int> NatSale { get; set; }
        public Nullable<int> MopClick { get; set; }
    }
}
