/*
 * Has the same shape as ImpressionTemp, property for property, except that AdCTR and CtrCap are
 * ints. Neither class defines a conversion to the other, so code that copies between them has to
 * handle those two members by hand.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public class ImpressionTemp1
    {
        public DateTime ReportDate { get; set; }
        public string ProgramName { get; set; }
        public string RegionName { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> Impression { get; set; }
        public Nullable<int> AdImpression { get; set; }
        public Nullable<int> Click { get; set; }
        public Nullable<int> OpClick { get; set; }
        public Nullable<int> TotalClick { get; set; }
        public Nullable<int> ClickCap { get; set; }
        public string Diff { get; set; }
        /// <summary>
        /// As ints, AdCTR and CtrCap cannot hold a fractional rate: assigning a decimal such as
        /// 1.75 needs an explicit cast, which truncates toward zero and gives 1.
        /// </summary>
        public Nullable<int> AdCTR { get; set; }
        public Nullable<int> CtrCap { get; set; }
        public Nullable<int> Sale { get; set; }
        public Nullable<decimal> SaleCommission { get; set; }
        public Nullable<int> SubIdSale { get; set; }
        public Nullable<decimal> SubIdSaleCommission { get; set; }
        public Nullable<int> ViewSale { get; set; }
        public Nullable<decimal> SalePercentage { get; set; }
        public Nullable<decimal> CTRPer { get; set; }
        public Nullable<decimal> CR { get; set; }
        public Nullable<decimal> VTR { get; set; }
        public Nullable<int> PrevImpression { get; set; }
        public Nullable<int> SuClick { get; set; }
        /// <summary>
        /// CurrencyCode is free text, and the class enforces no format on it.
        /// </summary>
        public string CurrencyCode { get; set; }
    }
}
