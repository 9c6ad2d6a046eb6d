/*
 * Holds one row of a RegionCode string and a RegionName string, with no logic.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Client_GetRegionRTG_Result
    {
        public string RegionCode { get; set; }
        public string RegionName { get; set; }
    }
}
