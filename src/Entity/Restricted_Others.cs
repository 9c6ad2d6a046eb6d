/*
 * Pairs a restricted entry's integer Id with a code string and a name string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Restricted_Others
    {
        public int RestrictedId { get; set; }
        public string RestrictedCode { get; set; }
        public string RestrictedName { get; set; }
    }
}
