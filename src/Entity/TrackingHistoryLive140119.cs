/*
 * Has exactly the 38 members of TrackingHistoryLive with the same names, types and order, so a
 * record converts either way by plain member-wise assignment; there is no logic here.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryLive140119
    {
        /// <summary>
        /// Lid is the only member that cannot hold null; copying PublisherId or PlacementId from
        /// here into TrackingHistoryLivePublisher, where they are plain int, needs .Value or
        /// GetValueOrDefault().
        /// </summary>
        public int Lid { get; set; }
        public Nullable<int> ID { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        /// <summary>
        /// Impression, AdImpression and PrevImpression are int?, and lifted arithmetic makes
        /// Impression - PrevImpression null whenever either is null, so 120 - null gives null, not
        /// 120.
        /// </summary>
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
        public Nullable<int> NatSale { get; set; }
        public Nullable<int> MopClick { get; set; }
    }
}
