/*
 * Prospect bid row: a client id, program, region and network codes, a bid amount and a display
 * flag.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class BidMaster_Prosp
    {
        public int Id { get; set; }
        public Nullable<int> ClientId { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public Nullable<bool> IsDisplay { get; set; }
    }
}
