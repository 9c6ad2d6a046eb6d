/*
 * Holds one hourly record of impressions, clicks and sales keyed by ReportDate and ReportTime,
 * without commission or publisher members.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryHourly
    {
        public System.DateTime ReportDate { get; set; }
        public Nullable<int> ReportTime { get; set; }
        public Nullable<int> ID { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> Impression { get; set; }
        public Nullable<int> AdImpression { get; set; }
        public Nullable<int> Click { get; set; }
        /// <summary>
        /// Updateddate differs in case from UpdatedDate on the Live classes; C# names are
        /// case-sensitive, so code that matches members by exact name treats them as different.
        /// </summary>
        public Nullable<System.DateTime> Updateddate { get; set; }
        public Nullable<int> OpClick { get; set; }
        public Nullable<int> TotalClick { get; set; }
        public Nullable<int> Sale { get; set; }
        public Nullable<int> ViewSale { get; set; }
    }
}
