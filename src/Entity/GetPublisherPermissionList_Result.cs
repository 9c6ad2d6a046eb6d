/*
 * Combines page fields (Id, Alias, PageName, a nullable PageType and PublisherSite) with a
 * nullable PublisherId, a non-nullable PermId and two status values.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetPublisherPermissionList_Result
    {
        public string FirstName { get; set; }
        public int Id { get; set; }
        public string Alias { get; set; }
        public string PageName { get; set; }
        public Nullable<int> PageType { get; set; }
        public string PublisherSite { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public int PermId { get; set; }
        /// <summary>
        /// Status is a nullable bool while IsActive below is a nullable int, so the two flags are
        /// read differently.
        /// </summary>
        public Nullable<bool> Status { get; set; }
        public Nullable<int> IsActive { get; set; }
    }
}
