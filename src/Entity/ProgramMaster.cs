/*
 * Pairs a program code with its program name, with no separate numeric id.
 */
namespace Partner.GarreLia.Entity
{
    public class ProgramMaster
    {
        public string ProgramCode { get; set; }
        public string ProgramName { get; set; }
    }
}
