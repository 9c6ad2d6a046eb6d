using System.Collections.Generic;

namespace Partner.GarreLia.Models
{
    public class DropDownModel
    {
        public string Key { get; set; }
        public string Value { get; set; }
        public string ID { get; set; }
        public string Name { get; set; }
    }

    public class ChannelsModel
    {
        public int ChannelId { get; set; }
        public string ChannelDesc { get; set; }
        public bool IsActive { get; set; }
        public bool DeafultView { get; set; }
        public string IconImg { get; set; }
    }

    public class AnalyticsModel
    {
        public List<DropDownModel> GroupingList { get; set; }
        public List<DropDownModel> CampaignList { get; set; }
        public List<DropDownModel> RegionList { get; set; }
        public List<DropDownModel> DateList { get; set; }
        public bool HasGrouping { get; set; }
        public string ReportCode { get; set; }
        public int UserId { get; set; }
    }

    public class ReferralModel
    {
        public List<DropDownModel> ReferralReport { get; set; }
    }

    public class LookUpModel
    {
        public int UserId { get; set; }
        public string ProgramCode { get; set; }
        public string ProgramName { get; set; }
        public string RegionCode { get; set; }
        public string RegionName { get; set; }
        public string Identifier { get; set; }
    }

    public class CommissionModel
    {
        public string Client { get; set; }
        public string Region { get; set; }
        public string CommissionType { get; set; }
        public string CommissionValue { get; set; }
        public string Currency { get; set; }
        public string LastUpdate { get; set; }
    }

    public class AudienceReport
    {
        public string Date { get; set; }
        public string Home { get; set; }
        public string Basket { get; set; }
        public string Category { get; set; }
        public string Checkout { get; set; }
        public string Product { get; set; }
    }

    public class AudienceReportVM
    {
        public List<AudienceReport> Report { get; set; }
    }

    public class AudienceModel
    {
        public List<ChannelsModel> ChannelList { get; set; }
        public int CurrentId { get; set; }
        public int UserId { get; set; }
        public AudienceReportVM Report { get; set; }
    }
}
