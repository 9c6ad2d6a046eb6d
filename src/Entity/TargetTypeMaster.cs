/*
 * Pairs a TargetTypeId integer with a name string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class TargetTypeMaster
    {
        public int TargetTypeId { get; set; }
        public string TargetTypeName { get; set; }
    }
}
