/*
 * Has TrackingHistoryLive's 38 members in the same order plus impressionhour, so a Live record
 * copies in member by member, with impressionhour left to be set on its own.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryLiveNew
    {
        /// <summary>
        /// Lid is int and never null; an object created without setting it has Lid 0.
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
        public Nullable<int> PrevImpression { get; set; }
        public Nullable<short> TargetTypeId { get; set; }
        public Nullable<int> SuClick { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PlacementId { get; set; }
        public Nullable<int> BidId { get; set; }
        public Nullable<bool> IsPublisher { get; set; }
        /// <summary>
        /// Commission and CommissionCurrency are separate members; nothing here stops an amount
        /// with a null currency, or a currency with a null amount.
        /// </summary>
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
        /// <summary>
        /// impressionhour is int?; when copied from a shape without it, it stays null rather than
        /// 0, so a filter such as impressionhour == 0 misses those records.
        /// </summary>
        public Nullable<int> impressionhour { get; set; }
    }
}
