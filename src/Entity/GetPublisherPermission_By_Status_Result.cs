/*
 * Holds one permission's settings: ids, referral and default URL strings, a program, sizing, theme
 * and quality numbers, and flags. Status, IsLog and IsNew are plain ints defaulting to 0, unlike
 * the nullable BannerSize, LogoTheme and Quality.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetPublisherPermission_By_Status_Result
    {
        public Nullable<int> PublisherId { get; set; }
        public int PermissionId { get; set; }
        public string Referral { get; set; }
        public string DefaultURL { get; set; }
        public string Program { get; set; }
        public Nullable<int> BannerSize { get; set; }
        public int Status { get; set; }
        public int IsLog { get; set; }
        public string PiggyBack { get; set; }
        public Nullable<int> LogoTheme { get; set; }
        public Nullable<int> Quality { get; set; }
        /// <summary>
        /// Disable is the only boolean member, and it is nullable.
        /// </summary>
        public Nullable<bool> Disable { get; set; }
        public string PublisherGrade { get; set; }
        public int IsNew { get; set; }
    }
}
