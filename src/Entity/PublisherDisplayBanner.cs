/*
 * Holds one display-banner setting for a publisher as a plain property bag with no behaviour.
 * Nearly every value is nullable, so null means the value was never set, which is different from
 * zero or false.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherDisplayBanner
    {
        public int Id { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string Networkcode { get; set; }
        /// <summary>
        /// ActiveTime is an int? rather than a DateTime, unlike ActivatedTime and DeActivatedTime,
        /// so it holds a number and not a point in time.
        /// </summary>
        public Nullable<int> ActiveTime { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> ActivatedUser { get; set; }
        public Nullable<int> UpdatedUser { get; set; }
        public Nullable<System.DateTime> ActivatedTime { get; set; }
        public Nullable<System.DateTime> DeActivatedTime { get; set; }
        public Nullable<bool> IsSimilar { get; set; }
        /// <summary>
        /// Fcap and TimeCap are plain int? values, and nothing here limits their range: zero,
        /// negative numbers and null are all accepted.
        /// </summary>
        public Nullable<int> Fcap { get; set; }
        public Nullable<int> TimeCap { get; set; }
        public Nullable<System.DateTime> EndTime { get; set; }
        public Nullable<int> DeactivatedUser { get; set; }
    }
}
