/*
 * Holds the same seven properties as VW_Client. ClickCap is a non-nullable int that defaults to 0,
 * while CtrCap and CPM are double? and may be null.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class VW_RelationSettings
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
