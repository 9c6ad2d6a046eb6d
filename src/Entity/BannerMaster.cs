/*
 * Banner lookup row that ties program, region and network codes to a language id and a banner type
 * held as text.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class BannerMaster
    {
        public int Id { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> LanguageId { get; set; }
        public string BannerType { get; set; }
    }
}
