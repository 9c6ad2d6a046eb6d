/*
 * Carries the same client settings as GetClientEditDetails_API_Result except for ProspClick and
 * ProspImp; the two types share no base, so converting between them takes explicit member mapping.
 * As there, ClickCap reads 0 when unset and the other numbers read null.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetClientEditDetails_Result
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
        public Nullable<int> ProspClick { get; set; }
        public Nullable<int> ProspImp { get; set; }
        public Nullable<int> SuClick { get; set; }
        public Nullable<int> SuCap { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<bool> OPActive { get; set; }
        public Nullable<int> FrequencyCap { get; set; }
        public Nullable<int> PeakStartTime { get; set; }
        public Nullable<int> PeakEndTime { get; set; }
        /// <summary>
        /// SubIdCheck is a free-form string; this class enforces no format on it.
        /// </summary>
        public string SubIdCheck { get; set; }
    }
}
