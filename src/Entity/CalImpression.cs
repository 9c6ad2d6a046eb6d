/*
 * Stores a CPMCount decimal for each program, region and network code combination, keyed by Id.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class CalImpression
    {
        public int Id { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<decimal> CPMCount { get; set; }
    }
}
