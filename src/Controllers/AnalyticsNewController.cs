/*
 * Builds the analytics pages for the signed-in user: Index assembles the full page model,
 * RenderControls returns the filter controls partial, and ReloadReport returns a refreshed report
 * partial. Index, RenderControls and ReloadReport read the user id from user.GetUserData, and the
 * first two replace user 570 with another id before fetching lists. A report code picks the loader
 * for the rows, and "Default" goes through GetCacheReportData together with widget data. Menu
 * settings, client portlet configuration, inventory rows and sales rows are kept in the ASP.NET
 * cache for 160 seconds, under keys built from the user id and the other inputs.
 */
using Partner.GarreLia.Models;
using Partner.GarreLia.Models.ViewModel;
using Partner.GarreLia.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Globalization;
using System.Text;
using System.Net.Http;
namespace Partner.GarreLia.Controllers
{
    [Authorize]
    public partial class AnalyticsNewController : Controller
    {
        public ActionResult Index(int id = 0,string report="")
        {
            AnalyticsVM model = new AnalyticsVM();
            // An empty report code becomes "Default", so GetData's case-sensitive switch and the
            // report checks further down find a match.
            report = report == "" ? "Default" : report;
          
            // tUserId starts as the real user id and may be swapped below; model.UserId and
            // analytics.UserId keep the real id.
            UserModel userData = user.GetUserData();
            AnalyticsService ana = new AnalyticsService();
            var tUserId = userData.UserId;
            List<ChannelsModel> channels = ana.GetChannel(userData);
            // For user 570, four fixed channels are added to those from GetChannel, and tUserId
            // becomes 3 when id is 1 and 65 otherwise. For example, id 4 gives tUserId 65.
            if (userData.UserId == 570)
            {
                channels.Add(new ChannelsModel() { ChannelId = 4, ChannelDesc = "Display", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-link" });
                channels.Add(new ChannelsModel() { ChannelId = 1, ChannelDesc = "Retargeting", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-screenshot" });
                channels.Add(new ChannelsModel() { ChannelId = 3, ChannelDesc = "Site Under", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-fullscreen" });
                channels.Add(new ChannelsModel() { ChannelId = 5, ChannelDesc = "Branding", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-record" });
                tUserId = id == 1 ? 3 : 65;
            }
            // Sorting by ChannelDesc places the added channels alphabetically among the fetched
            // ones.
            model.ChannelList = channels.OrderBy(m => m.ChannelDesc).ToList();
            // A nonzero id that matches no listed channel redirects to Error/PageNotFound. An id
            // of 0 skips this check and is passed on as channel 0.
            if (id != 0  && model.ChannelList.Where(m=>m.ChannelId == id).Count()<1)
            {
               return  RedirectToAction("PageNotFound", "Error"); 
            }


            model.CurrentId = id;
            // Only portlets 10 and 11 are kept from the current channel's client configuration,
            // which is cached per channel and user.
            int[] portletIds = {10,11};
            model.ReportCode = report;
            model.PortletList = GetClientConfiguration(model.CurrentId).Where(p=>portletIds.Contains(p.PortletId)).ToList() ;
            // For tUserId 13060 or 13253 the grouping name is "Region", and for any other id it is
            // "Date". GetData uses this only for the column models and the grouping count.
            var groupid = tUserId == 13060 || tUserId == 13253 ? "Region" : "Date";
            // With tdate, camp and reg empty, GetData uses the current UTC time as both start and
            // end and adds no campaign or region filter.
            model.ReportModel = GetData(id.ToString(), report, groupid, "", "", "", "");
            
            
           

            model.ReportList = ReportList(tUserId, model.CurrentId);
            // The program and region lists are fetched for the possibly swapped tUserId, with the
            // current UTC time as both dates.
            List<DropDownModel> data = GetList("ProgramCode", tUserId, DateTime.UtcNow,DateTime.UtcNow, id.ToString());
            List<DropDownModel> lRegion = GetList("RegionCode", tUserId, DateTime.UtcNow, DateTime.UtcNow, id.ToString());
            AnalyticsModel analytics = new AnalyticsModel();
            analytics.RegionList = lRegion;
            analytics.ReportCode = report;
            analytics.CampaignList = data;
            analytics.HasGrouping = false;
            analytics.UserId = userData.UserId;
            // Grouping is shown only when at least one of the two lists has entries and the report
            // is neither Sales nor ViewSale.
            if ((data.Count() > 0 || lRegion.Count() > 0) && report!="Sales" && report!="ViewSale")
            {
                analytics.HasGrouping = true;
            }
            model.UserId = userData.UserId;
            model.Analytics = analytics;
            
            
            return View(model);
        }

        public ActionResult ReferralReport()
        {
            return View();
        }


        //--Get Report List
        private List<DropDownModel> ReportList(int userId, int cId)
        {
            List<DropDownModel> result = new List<DropDownModel>();
            // Maps the channel id to a menu TargetType: 1→2, 2→3, 3→4, 4→1, and any other value,
            // including 0, →5.
            cId = cId == 1 ? 2 : cId == 2 ? 3 : cId == 3 ? 4 : cId == 4 ? 1 : 5;
            var settings = GetMenuSetting(userId);
            var menu = settings.Where(m=>m.TargetType==cId).ToList();
            // Each matching setting adds one entry per enabled flag. If several settings share the
            // TargetType, the same keys appear more than once.
            foreach (MenuSetting rs in menu)
            {
                if (rs.Analytic) { result.Add(new DropDownModel() { Key = "Default", Value = "Default Report" }); }
                if (rs.Inventory)
                {
                    // User 12349 gets a different label, but the key stays "Inventory", so report
                    // dispatch is unchanged.
                    if (userId == 12349) { result.Add(new DropDownModel() { Key = "Inventory", Value = "Floor Ad Inventory report" }); }
                    else { result.Add(new DropDownModel() { Key = "Inventory", Value = "Inventory Report" }); }
                }
                if (rs.Sales) { result.Add(new DropDownModel() { Key = "Sales", Value = "Sales Report" }); }
                if (rs.ViewSale) { result.Add(new DropDownModel() { Key = "ViewSale", Value = "View Sales Report" }); }
                if (rs.Commission) { result.Add(new DropDownModel() { Key = "Commission", Value = "Spent per Region" }); }
                
            }
            
            return result;
        }
        //--End to load report list

        //--Start for Configuration setting
        private List<MenuSetting> GetMenuSetting(int userId)
        {


            // One cache entry per user id, shared by every channel.
            string key = string.Format("MenuSettings_{0}", userId.ToString());

            //Try to get the cached item - if it is null then we’ll go to the DB to retrieve it

            List<MenuSetting> rModel = new List<MenuSetting>();
            if (HttpContext.Cache.Get(key) == null)
            {
                // The user id sits in the query string of BaseAddress, and GetAsync(string.Empty)
                // requests that address as it stands.
                string apiPath = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/master/GetMenuSettings?userid={0}", userId);
                
                var client = new HttpClient();
                client.BaseAddress = new Uri(apiPath);
                client.DefaultRequestHeaders.Accept.Add(
                new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/xml"));
                // .Result blocks until the response arrives, so the action waits on the master API
                // when the cache is empty.
                HttpResponseMessage response = client.GetAsync(string.Empty).Result;
                // On a non-success status nothing is cached and the empty list is returned, so the
                // next call asks the API again.
                if (response.IsSuccessStatusCode)
                {
                    // The body is read as XML, following the Accept header, and copied into a list
                    // before it is cached.
                    rModel = response.Content.ReadAsAsync<IEnumerable<MenuSetting>>().Result.ToList();
                    if (rModel != null)
                    {
                        //Store the cache for 160 seconds
                        HttpContext.Cache.Add(key, rModel, null,
                             DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration,
                            System.Web.Caching.CacheItemPriority.High, null);
                    }
                }
            }
            else
            {
                //Get data from cache
                rModel = (List<MenuSetting>)HttpContext.Cache.Get(key);
            }
            return rModel;


        }

        //--End for Configuration setting


        //--Start Client Configuaration Setting
        private List<PortletModel> GetClientConfiguration(int cId)
        {

            // The key uses the signed-in user's real id, not the swapped tUserId that Index and
            // RenderControls use for lists.
            int uid = user.GetUserData().UserId;
            // The channel id and user id are joined with a separator, so each pair has its own
            // entry.
            var k = string.Format("ClientConfig_{0}_{1}", cId.ToString(), uid.ToString());
            List<PortletModel> rModel = new List<PortletModel>();
            if (HttpContext.Cache.Get(k) == null)
            {

                 // A null from LoadClientConfig is not cached and is returned as null, so Index's
                 // Where call depends on it being non-null.
                 rModel = LoadClientConfig( cId, uid);

                if (rModel != null)
                {
                    //Store the cache for 160 seconds
                    HttpContext.Cache.Add(k, rModel, null,
                         DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration,
                        System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                //Get data from cache
                rModel = (List<PortletModel>)HttpContext.Cache.Get(k);
            }
            return rModel;

        }

        //Load analytic desing controller
        public ActionResult RenderControls(int cId,string rCd= "Default")
        {
            AnalyticsService an = new AnalyticsService();
            AnalyticsModel m = new AnalyticsModel();
            m.HasGrouping = rCd != "Sales";
            int tUserId = user.GetUserData().UserId;
            // User 570 is swapped by channel: 1→3, 2→601, and 3, 4 or 5→828. Other channels keep
            // 570. This mapping differs from Index's rule of 3 for channel 1 and 65 for every
            // other channel.
            if (tUserId == 570 && cId == 1) { tUserId = 3; }
            if (tUserId == 570 && cId == 2) { tUserId = 601; }
            if (tUserId == 570 && (cId == 4 || cId == 5 || cId == 3)) { tUserId = 828; }

            List<DropDownModel> data = GetList("ProgramCode", tUserId, DateTime.UtcNow, DateTime.UtcNow, cId.ToString());
            List<DropDownModel> lRegion = GetList("RegionCode", tUserId, DateTime.UtcNow, DateTime.UtcNow, cId.ToString());
            m.GroupingList = an.DefaultDropdown();
            m.CampaignList = data;
            m.RegionList = lRegion;
            m.ReportCode = rCd;
            m.HasGrouping = false;
            // Same rule as Index: grouping is shown when either list has entries and the report is
            // neither Sales nor ViewSale. This value replaces the ones assigned earlier.
            if ((data.Count() > 0 || lRegion.Count() > 0) && (rCd != "Sales" && rCd != "ViewSale"))
            {
                m.HasGrouping = true;
            }
            return PartialView("Controls", m);
        }


        /// <summary>
        /// Grp is a comma list of up to three grouping names, and only the first one picks the
        /// grouping code. tdate is "start-end" in en-US format; a single date is both ends.
        /// </summary>
        public ActionResult ReloadReport(String cId = "", string rId = "",string Grp="",string tdate="", string dom= "", string camp="", string reg="")
        {
            ReportModel rt = new ReportModel();
            int tUserId = user.GetUserData().UserId;
            rt.Report = rId;
            rt.UserId = tUserId;
            // An empty cId gives channel 0, and a non-numeric cId makes int.Parse throw.
            int idc = cId == "" ? 0 : int.Parse(cId);
            // For example, Grp "Region,Date" gives grp1 "Region", grpc GetGrouping("Region") and
            // reportGrouping 2. An empty Grp gives "Date", code 1 and grouping 1.
            string[] grp = Grp.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            var grp1 = grp.Count() > 0 ? grp[0] : "Date";
            var grpc = grp.Count()>0 ? GetGrouping(grp[0]) : 1;
            string[] tds = tdate.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            // Dates are parsed with en-US rules, so month comes before day. An empty tdate uses
            // local DateTime.Now, while GetData uses UtcNow.
            var tDates = tdate != "" ? DateTime.Parse(tds[0], new CultureInfo("en-US", false)) : DateTime.Now;
            // The last part of the split is the end date, so a single date, or more than two
            // parts, still yields one start and one end.
            var tDatee = tdate != "" ? DateTime.Parse(tds[tds.Length - 1], new CultureInfo("en-US", false)) : DateTime.Now;
            int reportGrouping = grp.Count()==0 ? 1 : grp.Count();
            // Only the first space-separated word of rId is the code, so "Sales Report" becomes
            // "Sales".
            var rCd = rId == "" ? "Default" : rId.Split(new Char[] {' ' })[0];
            List<ColModel> tCol = GetColumnModels(tUserId, idc, rCd, grp1);
            rt.colModel = tCol;

            StringBuilder sbParam = new StringBuilder();
            // Campaign and region are URL-escaped and prefixed with '&' so the loaders can append
            // them to a query string. Empty values add nothing.
            if (camp != "") { sbParam.AppendFormat("&programcode={0}", Uri.EscapeDataString(camp)); }
            if (reg != "") { sbParam.AppendFormat("&regioncode={0}", Uri.EscapeDataString(reg)); }
            rt.ReportGrouping = reportGrouping;
            // Lowercasing makes the code case-insensitive. "conversionsale" and any unknown code
            // leave rt.Data unset.
            switch (rCd.ToLower())
            {
                case "default":
                    Tuple<List<FinalReportModel>, MetricModel> cp = GetCacheReportData(idc, tDates, tDatee, grpc, tUserId, sbParam.ToString(), true);
                    rt.Data = cp.Item1;
                    rt.WidgetData = ClientViewData(cp.Item2);
                    break;
                case "sales":
                    rt.Data = LoadSalesReportFromAPI(tDates, tDatee, tUserId, sbParam.ToString());
                    break;
                case "inventory":
                    rt.Data = LoadInventoryReportFromAPI(tDates, tDatee, grpc, tUserId, sbParam.ToString(), false);
                    break;
                case "commission":
                    rt.Data = LoadCommissionReportFromAPI(tDates, tDatee, tUserId, sbParam.ToString());
                    break;
                case "viewsale":
                    rt.Data = LoadViewSalesReportFromAPI(tDates, tDatee, tUserId, sbParam.ToString());
                    break;
                case "conversionsale":
                    break;
            }

            return PartialView("Report", rt);
        }


        /// <summary>
        /// Called by Index for the first render. Unlike ReloadReport, it matches rId
        /// case-sensitively without splitting it, does not set rt.UserId, and never applies
        /// campaign or region filters.
        /// </summary>
        public ReportModel GetData(String cId = "", string rId = "", string Grp = "", string tdate = "", string dom = "", string camp = "", string reg = "")
        {
            ReportModel rt = new ReportModel();
            int tUserId = user.GetUserData().UserId;
            rt.Report = rId;
            int idc = cId == "" ? 0 : int.Parse(cId);
            string[] grp = Grp.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            var grp1 = grp.Count() > 0 ? grp[0] : "Date";
            string[] tds = tdate.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            var tDates = tdate != "" ? DateTime.Parse(tds[0], new CultureInfo("en-US", false)) : DateTime.UtcNow;
            // The end date is the second part when there is one and otherwise the first, so one
            // date serves as both ends.
            var tDatee = tdate != "" ? DateTime.Parse(tds[tds.Length > 1 ? 1 : 0], new CultureInfo("en-US", false)) : DateTime.UtcNow;
            // Here an empty Grp gives a grouping count of 0, while ReloadReport uses 1 in that
            // case.
            int reportGrouping = grp.Count();
            List<ColModel> tCol = GetColumnModels(tUserId, idc, rId, grp1);

            rt.colModel = tCol;
            rt.ReportGrouping = reportGrouping;
            switch (rId)
            {
                case "Default":

                    // The Default report ignores Grp: grouping code 3 for users 13060 and 13253,
                    // and 1 for everyone else.
                    int tgrp=tUserId == 13060 || tUserId == 13253 ? 3 : 1;

                    Tuple<List<FinalReportModel>, MetricModel> cp = GetCacheReportData(idc, tDates, tDatee, tgrp, tUserId,"",true);
                    rt.Data = cp.Item1; 
                    rt.WidgetData = ClientViewData(cp.Item2);
                    break;
                case "Sales":
                    rt.Data = LoadSalesReportFromAPI(tDates , tDatee, tUserId, "");
                    break;
                case "Commission":
                    rt.Data = LoadCommissionReportFromAPI(tDates, tDatee, tUserId, "");
                    break;
                case "Inventory":
                    // Inventory always uses grouping code 1 here, whatever Grp says.
                    rt.Data = LoadInventoryReportFromAPI(tDates, tDatee, 1, tUserId, "", false);
                    break;
            }


            return rt;
        }
        //--End for Report partial view controller

        private List<FinalReportModel> GetInventoryCacheData(DateTime endDate, DateTime startDate,
string camp, string reg, string dom, int uId)
        {
            // The parameters come as endDate then startDate, but the key lists start before end.
            // The fields are joined without separators, and "yyy" prints at least three year
            // digits, so four-digit years appear in full.
            string k = string.Format("Inventory_{0}{1}{2}{3}{4}{5}", uId.ToString(), startDate.ToString("MMddyyy"),
                endDate.ToString("MMddyyy"), camp, reg, dom);
            //Try to get the cached item - if it is null then we’ll go to the DB to retrieve it

            List<FinalReportModel> rModel = new List<FinalReportModel>();
            AnalyticsService ser = new AnalyticsService();
            if (HttpContext.Cache.Get(k) == null)
            {
                // Leading and trailing commas are trimmed from camp and reg for the service call,
                // while the cache key keeps the untrimmed strings.
                rModel = ser.GetInventory(endDate, startDate, camp.Trim(','), reg.Trim(','),dom, uId);
                // A null result is not cached and is returned as null, so the next call queries
                // the service again.
                if (rModel != null)
                {
                    //Store the cache for 160 seconds
                    HttpContext.Cache.Add(k, rModel, null,
                         DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration,
                        System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                //Get data from cache
                rModel = (List<FinalReportModel>)HttpContext.Cache.Get(k);

            }
            return rModel;


        }

        private List<FinalReportModel> GetSalesCacheData(DateTime startDate, DateTime endDate,int uId)
        {
            // The key holds the user id and both dates, so each user and date range has its own
            // 160-second entry.
            string k = string.Format("Sales_{0}{1}{2}", uId.ToString(), startDate.ToString("MMddyyy"),
                endDate.ToString("MMddyyy"));
            //Try to get the cached item - if it is null then we’ll go to the DB to retrieve it

            List<FinalReportModel> rModel = new List<FinalReportModel>();
            AnalyticsService ser = new AnalyticsService();
            if (HttpContext.Cache.Get(k) == null)
            {

                // Unlike the inventory loader, startDate is passed first here, matching this
                // method's own parameter order.
                rModel = ser.GetSales(startDate, endDate, uId);

                if (rModel != null)
                {
                    //Store the cache for 160 seconds
                    HttpContext.Cache.Add(k, rModel, null,
                         DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration,
                        System.Web.Caching.CacheItemPriority.High, null);
                }

            }
            else
            {
                //Get data from cache
                rModel = (List<FinalReportModel>)HttpContext.Cache.Get(k);

            }
            return rModel;


        }

    }
}
