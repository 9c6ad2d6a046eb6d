/*
 * Same fields as ClickDetails_Get_Result, in the same order, plus a SubID string placed between
 * ClickIP and ClickBrowser.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class ClickDetails_Get_testsubid_Result
    {
        public Nullable<int> TotalCnt { get; set; }
        public Nullable<long> SI { get; set; }
        public string ProgramName { get; set; }
        public string RegionName { get; set; }
        public string NetworkCode { get; set; }
        public string ClickIP { get; set; }
        /// <summary>
        /// The only property ClickDetails_Get_Result lacks, so copying in that direction drops it.
        /// </summary>
        public string SubID { get; set; }
        public string ClickBrowser { get; set; }
        public Nullable<System.DateTime> ClickDate { get; set; }
        public string ClickOS { get; set; }
        public Nullable<System.TimeSpan> ClickTime { get; set; }
    }
}
