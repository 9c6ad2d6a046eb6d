/*
 * One bid entry for a client: bid id, commission type id, amount with a currency code, an ImpClick
 * count, and the adding user and date.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class ClientBidDetail
    {
        public int Id { get; set; }
        public Nullable<int> BidId { get; set; }
        public Nullable<int> ClientId { get; set; }
        public Nullable<int> CommTypeId { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> ImpClick { get; set; }
        public Nullable<int> AddedUser { get; set; }
        public Nullable<System.DateTime> AddedDate { get; set; }
    }
}
