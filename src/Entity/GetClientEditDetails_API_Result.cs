/*
 * Holds one client's editable settings: codes as strings, caps and times as nullable numbers, and
 * two nullable active flags. ClickCap is the only non-nullable value-type member, so it reads 0
 * when never set, while every other numeric field reads null.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetClientEditDetails_API_Result
    {
        public Nullable<int> ClientId { get; set; }
        public Nullable<int> BannerCId { get; set; }
        public string ProgramName { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public int ClickCap { get; set; }
        public Nullable<double> CtrCap { get; set; }
        public Nullable<double> CPM { get; set; }
        /// <summary>
        /// PubClickCap and PubImpCap stand where GetClientEditDetails_Result has ProspClick and
        /// ProspImp; the other seventeen properties match that class.
        /// </summary>
        public Nullable<int> PubClickCap { get; set; }
        public Nullable<int> PubImpCap { get; set; }
        public Nullable<int> SuClick { get; set; }
        public Nullable<int> SuCap { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> OPActive { get; set; }
        public Nullable<int> FrequencyCap { get; set; }
        public Nullable<int> PeakStartTime { get; set; }
        public Nullable<int> PeakEndTime { get; set; }
        public string SubIdCheck { get; set; }
    }
}
