/*
 * Has exactly the same properties as BidMaster, with the same types and order, so a value of one
 * copies into the other field by field.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class BidMasterTest
    {
        public int Id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PermissionId { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string Remarks { get; set; }
        public Nullable<int> IsApproved { get; set; }
        public Nullable<int> ApprovedUser { get; set; }
        public Nullable<System.DateTime> ApprovedDate { get; set; }
        /// <summary>
        /// BidDetId is only a nullable int; this class enforces no link to a BidDetail.
        /// </summary>
        public Nullable<int> BidDetId { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> CommissionType { get; set; }
        public Nullable<int> Fixed { get; set; }
        public Nullable<decimal> CommissionAmount { get; set; }
    }
}
