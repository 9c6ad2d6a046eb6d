/*
 * Holds permission settings with a nullable PublisherId and a non-nullable PermissionId; unlike
 * GetPublisherPermission_By_Status_Result, Status here is a nullable int and IsNew a nullable bool
 * rather than plain ints.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getPublisherXML_Result
    {
        public Nullable<int> PublisherId { get; set; }
        public int PermissionId { get; set; }
        public string Referral { get; set; }
        public string DefaultURL { get; set; }
        public string Program { get; set; }
        public Nullable<int> BannerSize { get; set; }
        public Nullable<int> Status { get; set; }
        public string PublisherGrade { get; set; }
        public Nullable<bool> IsNew { get; set; }
    }
}
