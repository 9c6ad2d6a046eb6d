/*
 * Holds one banner row: an int Id, program and region codes, a Url with a UrlStatus string, and a
 * nullable update time and status flag.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class DailyBanner
    {
        public int Id { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string Url { get; set; }
        public string UrlStatus { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public Nullable<bool> UpdatedStatus { get; set; }
    }
}
