/*
 * Has the same seven properties and types as C4GetClientBidDetails_Result, in the same order, with
 * no key field of its own.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class C4GetClientMasterDetails_Result
    {
        public string ProgramName { get; set; }
        public string NetworkName { get; set; }
        public string RegionName { get; set; }
        public string CommissionType { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> ImpClick { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
    }
}
