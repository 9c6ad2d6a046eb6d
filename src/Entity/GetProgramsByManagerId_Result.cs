/*
 * Holds AMsProgramId with ProgramName, ProgramCode and a nullable ManagerId, so a row without a
 * manager carries null there.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetProgramsByManagerId_Result
    {
        public int AMsProgramId { get; set; }
        public string ProgramName { get; set; }
        public string ProgramCode { get; set; }
        public Nullable<int> ManagerId { get; set; }
    }
}
