/*
 * Describes one prospecting setup: program, region and network codes, a city, banner URL and type,
 * and targeting and user details. PublisherId is a string here, but the same name is a nullable
 * int in the payment and commission entities, so values need converting when matched across them.
 * The nullable bools can be true, false or unset.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class ProspectingMaster
    {
        public int Id { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public string City { get; set; }
        public string BannerUrl { get; set; }
        public string BannerType { get; set; }
        public Nullable<bool> IsGenerate { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public Nullable<bool> Status { get; set; }
        public Nullable<int> TargetType { get; set; }
        public Nullable<int> UserId { get; set; }
        public string PublisherId { get; set; }
        public Nullable<bool> IsDirectPublisher { get; set; }
        public Nullable<int> PblrCommissionId { get; set; }
        public Nullable<bool> IsCPACampaign { get; set; }
    }
}
