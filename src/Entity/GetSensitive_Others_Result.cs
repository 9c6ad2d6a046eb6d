/*
 * Same three members as GetSensitive_Catagory_Result, declared as an independent type.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetSensitive_Others_Result
    {
        public int SensitiveId { get; set; }
        public string SensitiveCode { get; set; }
        public string SensitiveName { get; set; }
    }
}
