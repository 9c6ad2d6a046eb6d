/*
 * Holds a region's integer Id, name, code and grouping code as plain strings.
 */
namespace Partner.GarreLia.Entity
{
    public partial class RegionMaster1
    {
        public int Id { get; set; }
        public string RegionName { get; set; }
        public string RegionCode { get; set; }
        public string GRegionCode { get; set; }
    }
}
