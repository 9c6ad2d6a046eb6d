/*
 * Links a publisher's web address to a segment and a commission type, with approval flag, user and
 * date. All except Id are nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherSegment
    {
        public int Id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public string WebAddress { get; set; }
        public string Segment { get; set; }
        public string ComisionType { get; set; }
        /// <summary>
        /// IsApproved is a bool?, so null is a third state apart from true and false.
        /// </summary>
        public Nullable<bool> IsApproved { get; set; }
        public Nullable<int> ApprovedUser { get; set; }
        public Nullable<System.DateTime> ApprovedDate { get; set; }
    }
}
