/*
 * Holds one row of four strings: a ProgramCode, two program names and a RegionCode.
 */
namespace Partner.GarreLia.Entity
{
    public partial class GetAllClientsAudience_Result
    {
        public string ProgramCode { get; set; }
        public string ProgramNameAud { get; set; }
        public string ProgramName { get; set; }
        public string RegionCode { get; set; }
    }
}
