/*
 * Client bid row keyed by Id with program, region and network codes, a commission type id, the bid
 * amount and currency code, ImpClick, and an updating user and date.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class ClientBidMaster
    {
        public int Id { get; set; }
        public Nullable<int> ClientId { get; set; }
        public Nullable<int> CommTypeId { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> UpdatedUser { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public Nullable<int> ImpClick { get; set; }
    }
}
