/*
 * Holds one row of two nullable integers, publisherid and placementid, and a ProgramCode string.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class CreateXMLByPublisher_Result
    {
        public Nullable<int> publisherid { get; set; }
        public Nullable<int> placementid { get; set; }
        public string ProgramCode { get; set; }
    }
}
