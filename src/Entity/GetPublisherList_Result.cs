/*
 * Declares two data classes with identical property lists, each describing one publisher: contact
 * strings, status and audit fields, currency and region codes, manager and channel references, and
 * activity flags. Neither inherits from the other, so moving values between them means copying
 * each of the 23 properties separately.
 */
using System;

namespace Partner.GarreLia.Entity
{
    /// <summary>
    /// Only PublisherId, StatusId, UpdatedUser and UpdatedDate are non-nullable, so those read 0 or
    /// DateTime.MinValue when unset while the rest read null.
    /// </summary>
    public class GetPublisherListNew_Result
    {
        public int PublisherId { get; set; }
        public Nullable<int> UserId { get; set; }
        public string FirstName { get; set; }
        public string Email { get; set; }
        public string WebUrl { get; set; }
        public string CompanyName { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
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
        /// IsActive and islive are nullable ints, not bools, while IsMailSend and IsNew are
        /// nullable bools, so reading the ints as true or false needs an explicit comparison.
        /// </summary>
        public Nullable<int> IsActive { get; set; }
        public Nullable<System.DateTime> ActivatedDate { get; set; }
        public Nullable<bool> IsNew { get; set; }
        public Nullable<System.DateTime> LastPaidDate { get; set; }
        public Nullable<int> islive { get; set; }
    }
    /// <summary>
    /// Member for member the same as GetPublisherListNew_Result above, with the same defaults.
    /// </summary>
    public  class GetPublisherList_Result
    {
        public int PublisherId { get; set; }
        public Nullable<int> UserId { get; set; }
        public string FirstName { get; set; }
        public string Email { get; set; }
        public string WebUrl { get; set; }
        public string CompanyName { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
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
        public Nullable<int> IsActive { get; set; }
        public Nullable<System.DateTime> ActivatedDate { get; set; }
        public Nullable<bool> IsNew { get; set; }
        public Nullable<System.DateTime> LastPaidDate { get; set; }
        public Nullable<int> islive { get; set; }
    }
}
