/*
 * Holds one log row with an int ID and ClientId, nullable TimeSpan start and end times and a
 * nullable update date.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class DailyUpdatedLog
    {
        public int ID { get; set; }
        public int ClientId { get; set; }
        public Nullable<System.TimeSpan> StartTime { get; set; }
        public Nullable<System.TimeSpan> EndTime { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
    }
}
