/*
 * Carries the analytics view's data: the current id, report code and report choices, channels,
 * analytics and report data, and a portlet list of the type AnalyticsContent takes.
 */
using System.Collections.Generic;

namespace Partner.GarreLia.Models.ViewModel
{
    public class AnalyticsVM
    {
        public int CurrentId { get; set; }
        public string ReportCode { get; set; }
        public List<ChannelsModel> ChannelList { get; set; }
        public List<DropDownModel> ReportList { get; set; }
        public AnalyticsModel Analytics { get; set; }
        public List<PortletModel> PortletList { get; set; }
        public ReportModel ReportModel { get; set; }

        public int UserId { get; set; }
    }
}
