/*
 * Serves the audience page and its report partial for the current user. Index builds the user's
 * channel list, checks the requested channel id against it, and embeds a report covering today.
 * ReloadReport reads a date range from its argument and returns only the report partial. Both
 * actions get report rows through GetAudienceCacheData, which checks the ASP.NET cache before
 * asking the audience service.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Caching;
using System.Web.Mvc;
using Partner.GarreLia.Models;
using Partner.GarreLia.Service;

namespace Partner.GarreLia.Controllers
{
    public class AudienceController : Controller
    {
        /// <summary>
        /// Created once per controller instance and used by both actions to find the current user.
        /// </summary>
        UserService user = new UserService();

        public ActionResult Index(int id = 0)
        {
            AudienceModel model = new AudienceModel();
            AnalyticsService service = new AnalyticsService();
            UserModel userData = user.GetUserData();
            int uId = userData.UserId;
            
            List<ChannelsModel> channels = service.GetChannel(userData);
            // For user id 570 only, four extra channels are appended before sorting, so they also
            // count as valid ids in the check below.
            if(uId == 570)
            {
                // hard code
                channels.Add(new ChannelsModel() { ChannelId = 4, ChannelDesc = "Display", IsActive = true, DeafultView=false,IconImg = "glyphicon glyphicon-link" });
                channels.Add(new ChannelsModel() { ChannelId = 1, ChannelDesc = "Retargeting", IsActive = true, DeafultView=false,IconImg = "glyphicon glyphicon-screenshot" });
                channels.Add(new ChannelsModel() { ChannelId = 3, ChannelDesc = "Site Under", IsActive = true, DeafultView=false,IconImg = "glyphicon glyphicon-fullscreen" });
                channels.Add(new ChannelsModel() { ChannelId = 5, ChannelDesc = "Branding", IsActive = true, DeafultView=false,IconImg = "glyphicon glyphicon-record" });
            }

            model.ChannelList = channels.OrderBy(m => m.ChannelDesc).ToList();
            // An id of 0 means no channel was chosen and is always accepted. A nonzero id missing
            // from the user's channels redirects to the error page instead of rendering.
            if (id != 0 && model.ChannelList.Where(m => m.ChannelId == id).Count() < 1)
            {
                return RedirectToAction("PageNotFound", "Error");
            }
            model.CurrentId = id;
            model.UserId = uId;            
            AudienceReportVM vm = new AudienceReportVM();
            
            // The first render covers today only, with the same date for both ends.
            vm.Report = GetAudienceCacheData(DateTime.Now, DateTime.Now, uId, userData.Display.ToLower());
            model.Report = vm;
            return View(model);
        }

        public ActionResult ReloadReport(string tdate = "")
        {
            AudienceReportVM m = new AudienceReportVM();
            // A range string is split on "-" into start and end; a single date is both ends.
            string[] selectedDate = tdate.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            // Parsing with en-US culture reads the text in a fixed culture, whatever the server
            // culture is. An empty argument falls back to now for both ends.
            DateTime sd = tdate != "" ? DateTime.Parse(selectedDate[0], new CultureInfo("en-US", false)) : DateTime.Now;
            DateTime ed = tdate != "" ? DateTime.Parse(selectedDate[selectedDate.Length - 1], new CultureInfo("en-US", false)) : DateTime.Now;
            UserModel userData = user.GetUserData();
            int uId = userData.UserId;
            m.Report = GetAudienceCacheData(sd, ed, uId, userData.Display.ToLower());
            return PartialView("ReportView", m);
        }

        private List<AudienceReport> GetAudienceCacheData(DateTime startDate, DateTime endDate, int uId, string programName)
        {
            // The key joins the user id, both dates formatted to day precision, and the
            // lower-cased program name, so any range inside the same days reuses one entry for
            // that user and program. Its prefix keeps it apart from the raw audience rows that
            // the overviews cache.
            string key = string.Format("AudienceReport_{0}{1}{2}{3}", uId.ToString(), startDate.ToString("MMddyyy"), endDate.ToString("MMddyyy"), programName);
            AudienceService service = new AudienceService();
            // A missing or expired entry comes back as null, which triggers a fresh load.
            List<AudienceReport> data = (List<AudienceReport>)HttpContext.Cache.Get(key);
            if (data == null)
            {
                data = service.LoadAudienceReport(uId, startDate, endDate, programName);
                // A null result is not cached, so the next request tries the service again.
                if (data != null)
                {
                    // The entry expires 160 seconds after it is added, with no sliding renewal.
                    // High priority makes it less likely to be evicted early under memory
                    // pressure.
                    HttpContext.Cache.Add(key, data, null, DateTime.UtcNow.AddSeconds(160), Cache.NoSlidingExpiration, CacheItemPriority.High, null);
                }
            }
            return data;
        }
    }
}
