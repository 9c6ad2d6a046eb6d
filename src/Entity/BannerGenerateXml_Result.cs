/*
 * Banner settings row for one publisher: program, region and network codes with an active time, a
 * frequency cap and an end time, each nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class BannerGenerateXml_Result
    {
        public Nullable<int> PublisherId { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> ActiveTime { get; set; }
        public Nullable<int> FCap { get; set; }
        public Nullable<System.DateTime> EndTime { get; set; }
    }
}
