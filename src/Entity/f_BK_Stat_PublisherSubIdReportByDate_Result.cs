/*
 * Holds one row per impression date and SubId with no logic; every property is nullable or a
 * string.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class f_BK_Stat_PublisherSubIdReportByDate_Result
    {
        public Nullable<System.DateTime> ImpressionDate { get; set; }
        public string SubId { get; set; }
        public string ProgramName { get; set; }
        public Nullable<int> Impression { get; set; }
        /// <summary>
        /// Cost and BidAmount are nullable decimals, so each may be absent independently of
        /// Impression.
        /// </summary>
        public Nullable<decimal> Cost { get; set; }
        public string Currency { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string CompanyName { get; set; }
    }
}
