/*
 * Describes one publisher: contact details, region, currency, commission type, manager, and status
 * and activity flags. It is a plain property bag. The non-nullable members take their type
 * defaults when they are not assigned, while the nullable ones stay null.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherMaster
    {
        /// <summary>
        /// PublisherId is the only identifier on this type, and an instance that has not been
        /// filled holds 0.
        /// </summary>
        public int PublisherId { get; set; }
        public Nullable<int> UserId { get; set; }
        public string FirstName { get; set; }
        public string Email { get; set; }
        public string WebUrl { get; set; }
        public string CompanyName { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// StatusId, UpdatedUser and UpdatedDate are not nullable, so an unassigned instance reads
        /// 0, 0 and DateTime.MinValue (year 1) and cannot be told apart from real values.
        /// </summary>
        public int StatusId { get; set; }
        public int UpdatedUser { get; set; }
        public System.DateTime UpdatedDate { get; set; }
        public string CurCod { get; set; }
        public string RegionCode { get; set; }
        public Nullable<int> ManagerId { get; set; }
        public Nullable<bool> IsMailSend { get; set; }
        public string BaseCurrency { get; set; }
        public string CommissionType { get; set; }
        public Nullable<int> Channel { get; set; }
        /// <summary>
        /// IsActive is an int? while IsMailSend and IsNew are bool?, so it can hold any number, not
        /// only 0 or 1.
        /// </summary>
        public Nullable<int> IsActive { get; set; }
        public Nullable<System.DateTime> ActivatedDate { get; set; }
        public Nullable<bool> IsNew { get; set; }
        public Nullable<System.DateTime> LastPaidDate { get; set; }
        /// <summary>
        /// islive is also an int?, so a reader must compare it with a number rather than treat it
        /// as a boolean.
        /// </summary>
        public Nullable<int> islive { get; set; }
    }
}
