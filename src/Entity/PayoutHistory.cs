/*
 * Carries the same counts, commissions, publisher id and commission type as PaymentDaily for each
 * report date. It adds program, region and network codes, a row ID, and bid details (BidAmount,
 * CurCode, BidId), and it has no Status or Commission. Only ReportDate is non-nullable, so it is
 * DateTime.MinValue if never set. Unlike most ids in these entities, ID is nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class PayoutHistory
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
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> CommissionType { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> BidId { get; set; }
    }
}
