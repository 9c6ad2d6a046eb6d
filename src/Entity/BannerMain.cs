/*
 * Banner configuration record keyed by ID that keeps both numeric ids and string codes for
 * program, region and network, along with active and status flags, caps, peak start and end, date
 * format, subid rules and pixel and cookie settings.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class BannerMain
    {
        public int ID { get; set; }
        public Nullable<int> ProgramID { get; set; }
        public Nullable<int> RegionID { get; set; }
        public Nullable<int> NetworkId { get; set; }
        /// <summary>
        /// Spelled Programcode with a lower-case c, unlike ProgramCode on the other entities; any
        /// reference must match this spelling.
        /// </summary>
        public string Programcode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        /// <summary>
        /// A nullable byte here, whereas BannerMaster.BannerType is a string, so values need
        /// converting to move between them.
        /// </summary>
        public Nullable<byte> BannerType { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> AddedDate { get; set; }
        public string PixelType { get; set; }
        public Nullable<bool> IsTP { get; set; }
        public Nullable<int> FrequencyCap { get; set; }
        public Nullable<int> Visibility { get; set; }
        public Nullable<int> DailyLimit { get; set; }
        public Nullable<int> Peakstarttime { get; set; }
        public Nullable<int> PeakEndTime { get; set; }
        public string Dateformat { get; set; }
        public Nullable<bool> IsTrust { get; set; }
        /// <summary>
        /// Spelled CokkieName, as is ViewSaleCokkieExpire below; keep the spelling when referring
        /// to either.
        /// </summary>
        public string CokkieName { get; set; }
        public Nullable<int> ViewSaleCokkieExpire { get; set; }
        public string DefaultSubid { get; set; }
        public string SubidCheck { get; set; }
        public string SubIDTimeCriteria { get; set; }
        public string PPV { get; set; }
        public string TPV { get; set; }
        public Nullable<int> adImpression { get; set; }
        public Nullable<bool> IsProcess { get; set; }
        public Nullable<bool> Status { get; set; }
        public string ThirdPartyPixel { get; set; }
    }
}
