/*
 * Holds one row with a non-nullable PermissionId, nullable PublisherId and BannerSize, URL and
 * text strings, and a nullable Status.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class CreatePublisherXML_Result
    {
        public int PermissionId { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> BannerSize { get; set; }
        public string DefaultURL { get; set; }
        public string Referral { get; set; }
        public string Program { get; set; }
        public string PiggyBack { get; set; }
        /// <summary>
        /// Nullable, so Status can be unknown as well as true or false.
        /// </summary>
        public Nullable<bool> Status { get; set; }
        public string PublisherGrade { get; set; }
    }
}
