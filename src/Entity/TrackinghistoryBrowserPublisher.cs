/*
 * Counts impressions per browser name and date, optionally tied to a publisher and placement.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class TrackinghistoryBrowserPublisher
    {
        public int Id { get; set; }
        public string BrowserName { get; set; }
        public Nullable<System.DateTime> ImpressionDate { get; set; }
        /// <summary>
        /// ImpressionCount is a long?, so it holds counts past int's limit.
        /// </summary>
        public Nullable<long> ImpressionCount { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PlacementId { get; set; }
    }
}
