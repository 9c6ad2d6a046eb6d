/*
 * Carries a ProgramCode and RegionCode pair as strings, nothing else.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetPgmRgnFromPermissionId_Result
    {
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
    }
}
