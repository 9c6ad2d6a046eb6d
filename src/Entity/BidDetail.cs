/*
 * One bid entry for a publisher and permission, recording the amount, date, banner size and
 * commission type, plus approval, cancellation, activation and Fixed flags.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class BidDetail
    {
        public int Id { get; set; }
        public Nullable<int> BidId { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PermissionId { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public Nullable<System.DateTime> BidDate { get; set; }
        public Nullable<int> BannerSize { get; set; }
        public Nullable<bool> IsApproved { get; set; }
        public Nullable<bool> IsCancelled { get; set; }
        /// <summary>
        /// CancelledUser is a string while ActivatedUser is a nullable int, so the two user fields
        /// hold different kinds of value.
        /// </summary>
        public string CancelledUser { get; set; }
        public Nullable<bool> IsActivated { get; set; }
        public Nullable<int> ActivatedUser { get; set; }
        public Nullable<int> CommissionTypeId { get; set; }
        public Nullable<bool> Fixed { get; set; }
    }
}
