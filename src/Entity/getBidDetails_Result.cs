/*
 * Holds three nullable ints, PublisherId, PermissionId and BannerSize, each reading null until
 * set.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getBidDetails_Result
    {
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PermissionId { get; set; }
        public Nullable<int> BannerSize { get; set; }
    }
}
