/*
 * Holds one restricted category as an integer Id with a code string and a name string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Restricted_Category
    {
        public int RestrictedId { get; set; }
        public string RestrictedCode { get; set; }
        public string RestrictedName { get; set; }
    }
}
