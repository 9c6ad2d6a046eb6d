/*
 * Carries the same four string properties as DesignMaster, so rows can be copied between them
 * field by field.
 */
namespace Partner.GarreLia.Entity
{
    public partial class DesignMaster_Get_Result
    {
        public string DesignCode { get; set; }
        public string DesignName { get; set; }
        public string Description { get; set; }
        public string DefaultPic { get; set; }
    }
}
