/*
 * Same three members as GetRestricted_Category_Result, declared as an independent type.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetRestricted_Others_Result
    {
        public int RestrictedId { get; set; }
        public string RestrictedCode { get; set; }
        public string RestrictedName { get; set; }
    }
}
