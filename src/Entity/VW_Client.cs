/*
 * Carries an ID, program, region and network codes, an int ClickCap and two nullable doubles. Its
 * properties match VW_RelationSettings name for name and type for type.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class VW_Client
    {
        public int ID { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public int ClickCap { get; set; }
        public Nullable<double> CtrCap { get; set; }
        public Nullable<double> CPM { get; set; }
    }
}
