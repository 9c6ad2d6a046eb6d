/*
 * Holds one row of four strings: a DesignCode, a DesignName, a Description and a DefaultPic value.
 */
namespace Partner.GarreLia.Entity
{
    public partial class DesignMaster
    {
        public string DesignCode { get; set; }
        public string DesignName { get; set; }
        public string Description { get; set; }
        public string DefaultPic { get; set; }
    }
}
