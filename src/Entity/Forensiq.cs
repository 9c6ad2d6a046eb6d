/*
 * Holds one dated row with two SubId strings, four nullable 64-bit counts, a PlacementUrl and a
 * non-nullable AddedDate.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class Forensiq
    {
        public System.DateTime ReportDate { get; set; }
        public string SubId { get; set; }
        public string SubIdMin { get; set; }
        /// <summary>
        /// long, so counts above int.MaxValue (2,147,483,647) still fit.
        /// </summary>
        public Nullable<long> SId { get; set; }
        public Nullable<long> HighRisk { get; set; }
        public Nullable<long> TotalRisk { get; set; }
        public Nullable<long> Total { get; set; }
        public string PlacementUrl { get; set; }
        public System.DateTime AddedDate { get; set; }
    }
}
