/*
 * Carries a SensitiveId with its SensitiveCode and SensitiveName strings.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetSensitive_Catagory_Result
    {
        public int SensitiveId { get; set; }
        public string SensitiveCode { get; set; }
        public string SensitiveName { get; set; }
    }
}
