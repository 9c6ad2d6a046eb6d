/*
 * Holds one row pairing an int TargetTypeId with a TargetTypeName string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Client_GetTargetType_Result
    {
        public int TargetTypeId { get; set; }
        public string TargetTypeName { get; set; }
    }
}
