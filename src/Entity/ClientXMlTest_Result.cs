/*
 * Holds one result row of codes, flags and strings with no logic; it matches ClientXMl_Result
 * except that it lacks InAppTLinkIOS, InAppTLinkAndroid and IsNewApp.
 */
namespace Partner.GarreLia.Entity
{
    public partial class ClientXMlTest_Result
    {
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        /// <summary>
        /// Activate, Isstatic, IsProspectic and IsExpandable are plain bools, so an unset flag
        /// reads false and cannot express an unknown state.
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
        public string MOPCheck { get; set; }
        /// <summary>
        /// Plain int, so a row built without a CampaignId reads 0.
        /// </summary>
        public int CampaignId { get; set; }
    }
}
