/*
 * Holds one result row with no logic: code strings, four plain bool flags and string settings
 * including Category and SubCategory.
 */
namespace Partner.GarreLia.Entity
{
    public partial class File_ClientXMl_Result
    {
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        /// <summary>
        /// Activate, Isstatic, IsProspectic and IsExpandable are non-nullable, so an unset flag
        /// reads false.
        /// </summary>
        public bool Activate { get; set; }
        public bool Isstatic { get; set; }
        public string SubId { get; set; }
        public bool IsProspectic { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public string MissingSubId { get; set; }
        public bool IsExpandable { get; set; }
        public string ExpandUrl { get; set; }
        public string SiteUnder { get; set; }
        public string Grade { get; set; }
    }
}
