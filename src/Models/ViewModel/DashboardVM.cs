/*
 * Defines the dashboard's view models. DashboardVM carries period dates, region and campaign with
 * their option lists, the portlets and channels, and a ClientRegistration with a client's campaign
 * setup choices. DashboardPortlet pairs two TrendModel values.
 */
using System.Collections.Generic;

namespace Partner.GarreLia.Models.ViewModel
{
    public class DashboardPortlet
    {
        public TrendModel Trend { get; set; }
        public TrendModel Distribution { get; set; }
    }
    public class DashboardVM
    {
        public int CurrentId { get; set; }
        public bool HasMap { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public List<DropDownModel> PeriodList { get; set; }
        public List<PortletModel> PortletList { get; set; }
		public List<ChannelsModel> ChannelList { get; set; }
        public List<DropDownModel> CampaignList { get; set; }
        public string Region { get; set; }
        public string Campaign { get; set; }
        public bool HasCampDropdown { get; set; }
        public int UserId { get; set; }

        public ClientRegistration ClientReg { get; set; }
    }

    public class ClientRegistration
    {
        public string ChannelId { get; set; }

        /// <summary>
        /// These flags are non-nullable, so they default to false, unlike the nullable flags on
        /// UserModel.
        /// </summary>
        public bool Prospecting { get; set; }
        public bool Branding { get; set; }
        public bool Retargeting { get; set; }

        public string CampaignType { get; set; }
        public string CampaignTypeDesc { get; set; }

        /// <summary>
        /// Each selected value is stored as a string next to its option list, and Regions and
        /// FrequencyCap below follow the same pattern.
        /// </summary>
        public string DailyBudget { get; set; }
        public List<DropDownModel> BudgetList { get; set; }

        public string Regions { get; set; }
        public List<DropDownModel> RegionList { get; set; }

        public decimal BidRate { get; set; }

        public string FrequencyCap { get; set; }
        public List<DropDownModel> FrequencyCapList { get; set; }

        public string LandingPage { get; set; }

        public string Banner { get; set; }

        public string Payment { get; set; }
    }
}
