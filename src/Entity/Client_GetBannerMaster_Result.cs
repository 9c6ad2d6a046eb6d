/*
 * Holds one row of an int Id, three code strings, an optional LanguageId and a BannerType string,
 * with no logic.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class Client_GetBannerMaster_Result
    {
        public int Id { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> LanguageId { get; set; }
        public string BannerType { get; set; }
    }
}
