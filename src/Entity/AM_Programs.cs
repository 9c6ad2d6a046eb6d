/*
 * Program record with a numeric id, a name, a code and an optional manager id.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class AM_Programs
    {
        public int AMsProgramId { get; set; }
        public string ProgramName { get; set; }
        public string ProgramCode { get; set; }
        public Nullable<int> ManagerId { get; set; }
    }
}
