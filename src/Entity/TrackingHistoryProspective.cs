/*
 * Carries a report date, program, region and network codes, nullable counters, and a bid
 * identifier with its amount. It is a plain property bag with no behavior or validation.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class TrackingHistoryProspective
    {
        public DateTime ReportDate { get; set; }
        /// <summary>
        /// ID is nullable, so an instance can exist without an identifier. BidId, PublisherId and
        /// PlacementId are plain ints that default to 0 when unset.
        /// </summary>
        public Nullable<int> ID { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        /// <summary>
        /// The four Prosp counters are nullable, so a missing count stays null rather than 0, and
        /// any sum over them must handle null.
        /// </summary>
        public Nullable<int> ProspImpression { get; set; }
        public Nullable<int> ProspClick { get; set; }
        public Nullable<int> ProspSales { get; set; }
        public Nullable<int> ProspViewSales { get; set; }
        public int BidId { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public int PublisherId { get; set; }
        public int PlacementId { get; set; }
        public string CurCode { get; set; }
        /// <summary>
        /// IsDisplay is an int?, not a bool, so it can hold any integer or null, not only 0 or 1.
        /// </summary>
        public Nullable<int> IsDisplay { get; set; }
    }
}
