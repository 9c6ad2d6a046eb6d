/*
 * Holds one dated row of four nullable integer counts; ReportDate itself is non-nullable, so it
 * reads DateTime.MinValue when unset.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class DailyReport_LineChart_Result
    {
        public System.DateTime ReportDate { get; set; }
        public Nullable<int> Impression { get; set; }
        public Nullable<int> Click { get; set; }
        public Nullable<int> Sale { get; set; }
        public Nullable<int> ViewSale { get; set; }
    }
}
