/*
 * Holds the first 30 members of TrackingHistoryLive in the same order, ending at
 * CommissionCurrency, so it has no IpCountry, client or cookie sale breakdown, viewSaleCommission,
 * NatSale or MopClick.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryLive_Temp
    {
        /// <summary>
        /// Lid is the only member that cannot hold null; copying a record of this shape back into
        /// TrackingHistoryLive leaves the members it lacks null.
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
        /// <summary>
        /// TargetTypeId is short?, so setting it from an int needs an explicit cast, which in an
        /// unchecked context silently truncates values outside short's range.
        /// </summary>
        public Nullable<short> TargetTypeId { get; set; }
        public Nullable<int> SuClick { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PlacementId { get; set; }
        public Nullable<int> BidId { get; set; }
        public Nullable<bool> IsPublisher { get; set; }
        public Nullable<decimal> Commission { get; set; }
        public string CommissionCurrency { get; set; }
    }
}
