/*
 * Holds one row of nullable publisherid and Client integers and a ProgramCode string.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class CreateXMLExpandByPublisher_Result
    {
        public Nullable<int> publisherid { get; set; }
        public Nullable<int> Client { get; set; }
        public string ProgramCode { get; set; }
    }
}
