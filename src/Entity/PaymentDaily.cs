/*
 * Holds reporting totals for a ReportDate: impressions, clicks, sales and commissions, with an
 * optional publisher id and commission type. ReportDate is a non-nullable DateTime, so an unset
 * value is DateTime.MinValue. Every count and amount is nullable and may be absent rather than
 * zero. Counts are int and money values are decimal.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class PaymentDaily
    {
        public System.DateTime ReportDate { get; set; }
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
        public Nullable<bool> Status { get; set; }
        public Nullable<decimal> Commission { get; set; }
    }
}
