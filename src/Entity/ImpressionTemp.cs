/*
 * Carries one row of daily impression, click and sale figures for a program and region as settable
 * properties with no computation. Ratio fields such as AdCTR, CR or VTR are stored as given and
 * are not derived here from the counts beside them.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public class ImpressionTemp
    {
        /// <summary>
        /// ReportDate is not nullable, so a new instance holds DateTime.MinValue until it is set.
        /// </summary>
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
        /// <summary>
        /// Diff is text, unlike the numeric columns around it, so it has to be parsed before any
        /// arithmetic.
        /// </summary>
        public string Diff { get; set; }
        /// <summary>
        /// AdCTR and CtrCap are decimal here and keep fractions such as 1.25, whereas
        /// ImpressionTemp1 declares the same names as int.
        /// </summary>
        public Nullable<decimal> AdCTR { get; set; }
        public Nullable<decimal> CtrCap { get; set; }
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
        public string CurrencyCode { get; set; }
    }
}
