/*
 * One click row with program, region and network identifiers and the click IP, browser, OS, date
 * and time.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class ClickDetails_Get_Result
    {
        public Nullable<int> TotalCnt { get; set; }
        public Nullable<long> SI { get; set; }
        public string ProgramName { get; set; }
        public string RegionName { get; set; }
        public string NetworkCode { get; set; }
        public string ClickIP { get; set; }
        public string ClickBrowser { get; set; }
        public Nullable<System.DateTime> ClickDate { get; set; }
        public string ClickOS { get; set; }
        /// <summary>
        /// The time of day is a separate nullable TimeSpan beside the nullable ClickDate.
        /// </summary>
        public Nullable<System.TimeSpan> ClickTime { get; set; }
    }
}
