/*
 * Pairs a sensitive entry's integer Id with a code string and a name string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Sensitive_Others
    {
        public int SensitiveId { get; set; }
        public string SensitiveCode { get; set; }
        public string SensitiveName { get; set; }
    }
}
