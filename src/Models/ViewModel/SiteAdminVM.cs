/*
 * Carries the site admin view's data: portlets as DropDownModel options rather than PortletModel
 * objects, channels, commission history, and one user's details.
 */
using System.Collections.Generic;

namespace Partner.GarreLia.Models.ViewModel
{
    public class SiteAdminVM
    {
        public int CurrentId { get; set; }
        public List<DropDownModel> PortletList { get; set; }
		public List<ChannelsModel> ChannelList { get; set; }
		public List<CommissionModel> CommissionHistory { get; set; }
		public UserModel UserData { get; set; }
		public int UserId { get; set; }
	}	
}
