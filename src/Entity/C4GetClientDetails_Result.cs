/*
 * Client row with a nullable ID, program, commission type, network and region names, and a
 * TypeUpdatedDate.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class C4GetClientDetails_Result
    {
        public Nullable<int> ID { get; set; }
        public string ProgramName { get; set; }
        public string CommissionType { get; set; }
        public string NetworkName { get; set; }
        public string RegionName { get; set; }
        public Nullable<System.DateTime> TypeUpdatedDate { get; set; }
    }
}
