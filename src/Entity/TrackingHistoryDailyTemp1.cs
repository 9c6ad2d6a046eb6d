/*
 * Holds one daily record combining the core counts with commission, publisher and sale-source
 * breakdown members; its members match TrackingHistoryLive's except that ReportDate stands in for
 * Lid and it lacks UpdatedDate, PrevImpression, NatSale and MopClick.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryDailyTemp1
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
        public Nullable<short> TargetTypeId { get; set; }
        public Nullable<int> SuClick { get; set; }
        /// <summary>
        /// Commission and CommissionCurrency sit beside SaleCommission with no code tying them
        /// together, so each must be set on its own.
        /// </summary>
        public Nullable<decimal> Commission { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PlacementId { get; set; }
        public Nullable<int> BidId { get; set; }
        public string CommissionCurrency { get; set; }
        public Nullable<bool> IsPublisher { get; set; }
        public string IpCountry { get; set; }
        /// <summary>
        /// Client and cookie sale counts and commissions are separate nullable members; nothing
        /// here checks that they add up to Sale or SaleCommission.
        /// </summary>
        public Nullable<int> ClientSaleCount { get; set; }
        public Nullable<int> CookieSaleCount { get; set; }
        public Nullable<decimal> ClientSaleCommission { get; set; }
        public Nullable<decimal> CookieSaleCommission { get; set; }
        public Nullable<decimal> viewSaleCommission { get; set; }
    }
}
