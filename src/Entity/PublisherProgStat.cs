/*
 * Records a status number for one publisher, placement and program, region and network
 * combination, together with who updated it and when. Every value except Id can be null.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherProgStat
    {
        public int Id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PlacementId { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> Status { get; set; }
        /// <summary>
        /// UpdatedUser is a string, not a number, so it stores text.
        /// </summary>
        public string UpdatedUser { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
    }
}
