/*
 * Carries a RestrictedId with its RestrictedCode and RestrictedName strings.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetRestricted_Category_Result
    {
        public int RestrictedId { get; set; }
        public string RestrictedCode { get; set; }
        public string RestrictedName { get; set; }
    }
}
