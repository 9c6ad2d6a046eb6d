/*
 * Program summary row for a client: program name and codes, ClickCap and CtrCap, prospect click
 * and impression counts, SuClick and SuCap, an OPActive flag, frequency cap, peak start and end,
 * and SubIdCheck.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class ClientProgramOverview_Result
    {
        public Nullable<int> ClientId { get; set; }
        public Nullable<int> BannerCId { get; set; }
        public string ProgramName { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        /// <summary>
        /// The only non-nullable number here; unset, it reads 0 rather than null.
        /// </summary>
        public int ClickCap { get; set; }
        public Nullable<double> CtrCap { get; set; }
        public Nullable<int> ProspClick { get; set; }
        public Nullable<int> ProspImp { get; set; }
        public Nullable<int> SuClick { get; set; }
        public Nullable<int> SuCap { get; set; }
        public Nullable<bool> OPActive { get; set; }
        public Nullable<int> FrequencyCap { get; set; }
        public Nullable<int> PeakStartTime { get; set; }
        public Nullable<int> PeakEndTime { get; set; }
        public string SubIdCheck { get; set; }
    }
}
