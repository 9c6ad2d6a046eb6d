/*
 * Holds one row of RegionCode and RegionName strings plus a GRegionCode string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Client_GetRegion_Result
    {
        public string RegionCode { get; set; }
        public string RegionName { get; set; }
        public string GRegionCode { get; set; }
    }
}
