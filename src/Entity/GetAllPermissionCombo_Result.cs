/*
 * Pairs a non-nullable PermissionId with a Name string; neither value is checked, so callers set
 * and read both freely.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetAllPermissionCombo_Result
    {
        public int PermissionId { get; set; }
        public string Name { get; set; }
    }
}
