/*
 * Holds one row pairing a ProgramCode string with a ProgramName string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Client_GetProgramZanox_Result
    {
        public string ProgramCode { get; set; }
        public string ProgramName { get; set; }
    }
}
