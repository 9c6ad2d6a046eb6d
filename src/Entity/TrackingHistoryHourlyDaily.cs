/*
 * Holds the same members as TrackingHistoryHourly minus Updateddate, so copying an hourly record
 * into this shape only drops the update time.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryHourlyDaily
    {
        public System.DateTime ReportDate { get; set; }
        /// <summary>
        /// ReportTime is int? while ReportDate is not nullable, so a record may have a date with no
        /// hour.
        /// </summary>
        public Nullable<int> ReportTime { get; set; }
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
        public Nullable<int> ViewSale { get; set; }
    }
}
