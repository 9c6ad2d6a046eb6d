/*
 * Bid header for a publisher and permission with the bid amount, a currency code, remarks,
 * commission type and amount, and approval details.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class BidMaster
    {
        public int Id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PermissionId { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// IsApproved and Fixed are nullable ints here, not the nullable bools that BidDetail uses
        /// for its fields of the same names.
        /// </summary>
        public Nullable<int> IsApproved { get; set; }
        public Nullable<int> ApprovedUser { get; set; }
        public Nullable<System.DateTime> ApprovedDate { get; set; }
        public Nullable<int> BidDetId { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> CommissionType { get; set; }
        public Nullable<int> Fixed { get; set; }
        public Nullable<decimal> CommissionAmount { get; set; }
    }
}
