/*
 * Holds one result row of program, region and network codes, bool flags and string settings, with
 * no logic of its own.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class ClientXMl_Result
    {
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        /// <summary>
        /// Non-nullable bools: an unset flag reads false.
        /// </summary>
        public bool Activate { get; set; }
        public bool Isstatic { get; set; }
        public string SubId { get; set; }
        public bool IsProspectic { get; set; }
        public string MissingSubId { get; set; }
        public bool IsExpandable { get; set; }
        public string ExpandUrl { get; set; }
        public string SiteUnder { get; set; }
        public string Grade { get; set; }
        public string Tokenname { get; set; }
        public string MOPStrategy { get; set; }
        public string CatId { get; set; }
        public string AppId { get; set; }
        public string InAppTLinkIOS { get; set; }
        public string InAppTLinkAndroid { get; set; }
        /// <summary>
        /// Unlike the other flags here, IsNewApp is nullable, so it can be null as well as true or
        /// false; read it with GetValueOrDefault or a HasValue check.
        /// </summary>
        public Nullable<bool> IsNewApp { get; set; }
        public string MOPCheck { get; set; }
        public int CampaignId { get; set; }
    }
}
