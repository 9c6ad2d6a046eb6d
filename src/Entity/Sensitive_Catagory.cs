/*
 * Holds one sensitive category as an integer Id, a code string and a name string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Sensitive_Catagory
    {
        public int SensitiveId { get; set; }
        public string SensitiveCode { get; set; }
        public string SensitiveName { get; set; }
    }
}
