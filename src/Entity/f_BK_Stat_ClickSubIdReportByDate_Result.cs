/*
 * Holds one row per click date and SubId with no logic; every property is nullable or a string.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class f_BK_Stat_ClickSubIdReportByDate_Result
    {
        public Nullable<System.DateTime> ClickDate { get; set; }
        public string SubId { get; set; }
        public string ProgramName { get; set; }
        public Nullable<int> Click { get; set; }
        /// <summary>
        /// Revenue and bid are decimals, so money values stay exact in base ten; null means no
        /// value.
        /// </summary>
        public Nullable<decimal> Revenue { get; set; }
        public string CurrencyType { get; set; }
        public Nullable<decimal> bid { get; set; }
        public Nullable<int> statId { get; set; }
    }
}
