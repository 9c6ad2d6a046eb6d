/*
 * Holds one segment entry for a publisher, with web address, segment and commission type strings
 * plus approval fields.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetPublisherSegment_Result
    {
        public int Id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public string WebAddress { get; set; }
        public string Segment { get; set; }
        public string ComisionType { get; set; }
        /// <summary>
        /// IsApproved, ApprovedUser and ApprovedDate are all nullable, so an entry can exist with
        /// none of them set.
        /// </summary>
        public Nullable<bool> IsApproved { get; set; }
        public Nullable<int> ApprovedUser { get; set; }
        public Nullable<System.DateTime> ApprovedDate { get; set; }
    }
}
