/*
 * Client bid summary: program, network and region names, commission type, currency code, ImpClick
 * and bid amount, with no id field.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class C4GetClientBidDetails_Result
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
