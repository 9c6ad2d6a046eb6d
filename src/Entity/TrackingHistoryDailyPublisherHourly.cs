/*
 * Holds one hour-bucketed publisher impression record as get/set auto-properties, with no click,
 * sale or commission members.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public partial class TrackingHistoryDailyPublisherHourly
    {
        /// <summary>
        /// ID here is a plain int that defaults to 0, unlike the nullable ID on the daily classes.
        /// </summary>
        public int ID { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> Impression { get; set; }
        public Nullable<int> AdImpression { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PlacementId { get; set; }
        public Nullable<long> AvgPublisherTraffic { get; set; }
        public Nullable<int> BidId { get; set; }
        public Nullable<int> RefPublisherId { get; set; }
        /// <summary>
        /// The date and the hour are two separate nullable members, so either can be null while the
        /// other is set.
        /// </summary>
        public Nullable<System.DateTime> impressionDate { get; set; }
        public Nullable<int> impressiontime { get; set; }
        public Nullable<int> PageId { get; set; }
    }
}
