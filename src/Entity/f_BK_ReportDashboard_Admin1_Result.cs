/*
 * Holds one dashboard row with no logic: an int ID, network, program and region strings, a daily
 * click count, caps, a nullable Diff and CPM, and an update time.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class f_BK_ReportDashboard_Admin1_Result
    {
        public int ID { get; set; }
        public string NetworkCode { get; set; }
        public string ProgramName { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        /// <summary>
        /// DailyClick and ClickCap are plain ints that read 0 when unset, while Activate is
        /// nullable.
        /// </summary>
        public int DailyClick { get; set; }
        public Nullable<bool> Activate { get; set; }
        public int ClickCap { get; set; }
        public Nullable<double> CtrCap { get; set; }
        public Nullable<int> Diff { get; set; }
        public Nullable<double> CPM { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
    }
}
