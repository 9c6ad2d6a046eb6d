/*
 * Serves the analytics pages for an authenticated user. Index and RenderAnalytics build the page
 * model with channels, report types and filter dropdowns, while GetData, ReloadData, GetColumns
 * and BindDropDownList answer the page's JSON requests. Report rows come from AnalyticsService and
 * sit in the ASP.NET application cache for a few minutes, under keys built from user, channel,
 * groupings, date range and filters. For the "Default" report, GetFinalData flattens them into one
 * ordered list of parent rows, header rows, child rows and a closing total. Every action except
 * BindDropDownList reads the current user id through the shared UserService field, so results and
 * cache keys are scoped per user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Partner.GarreLia.Service;
using Partner.GarreLia.Models;
using System.Globalization;
using Partner.GarreLia.Models.ViewModel;
using Partner.GarreLia.Repository;
using Partner.GarreLia.Entity;
namespace Partner.GarreLia.Controllers
{
    /// <summary>
    /// Every action here needs an authenticated request; MVC turns anonymous calls away before any
    /// action runs.
    /// </summary>
    [Authorize]
    public class AnalyticsController : Controller
    {
        /// <summary>
        /// Used only by BindDropDownList; the two constructors below decide whether it is built
        /// here or passed in.
        /// </summary>
        private ICommonRepository _iComRepository;
        /// <summary>
        /// Created once per controller instance and asked for the current user's data at the start
        /// of each user-scoped action.
        /// </summary>
        UserService user = new UserService();
        /// <summary>
        /// Parameterless constructor used when MVC creates the controller itself; it builds a
        /// CommonRepository over a new RetargetingReportEntities context.
        /// </summary>
        public AnalyticsController()
        {
            _iComRepository = new CommonRepository(new RetargetingReportEntities());
        }

        /// <summary>
        /// Lets a caller supply the repository, so BindDropDownList can run against another
        /// ICommonRepository implementation.
        /// </summary>
        public AnalyticsController(ICommonRepository _iComRepository)
        {
            this._iComRepository = _iComRepository;
        }
        /// <summary>
        /// Builds the full analytics page for channel id; an id of 0 means no channel was
        /// requested, so a default is chosen.
        /// </summary>
        public ActionResult Index(int id)
        {
            AnalyticsVM _viewModel = new AnalyticsVM();
            AnalyticsModel _model = new AnalyticsModel();
            AnalyticsService _service = new AnalyticsService();

            UserModel userData = user.GetUserData();
            int userId = userData.UserId;
            List<ChannelsModel> _list = _service.GetChannel(userData);
            // For this one user id, four fixed channels are appended to whatever the service
            // returned. Add does not check for existing ids, so a channel the service already
            // returned would appear twice.
            if (userId == 570)
            {
                _list.Add(new ChannelsModel() { ChannelId = 4, ChannelDesc = "Display", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-link" });
                _list.Add(new ChannelsModel() { ChannelId = 1, ChannelDesc = "Retargeting", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-screenshot" });
                _list.Add(new ChannelsModel() { ChannelId = 3, ChannelDesc = "Site Under", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-fullscreen" });
                _list.Add(new ChannelsModel() { ChannelId = 5, ChannelDesc = "Branding", IsActive = true, DeafultView = false, IconImg = "glyphicon glyphicon-record" });
            }
            // Sorting by description also decides the default: with id 0, the first active channel
            // in alphabetical order wins.
            _viewModel.ChannelList = _list.OrderBy(m => m.ChannelDesc).ToList();
            // A nonzero id that the user's channel list lacks goes to the error page instead of
            // rendering another channel.
            if (id != 0)
            {
                if (_viewModel.ChannelList.Where(m => m.ChannelId == id).Count() < 1)
                {
                    return RedirectToAction("PageNotFound", "Error");
                }
            }
            _model.GroupingList = _service.DefaultDropdown();
            // With id 0, this picks the first active channel in name order, or 0 if none is
            // active. A nonzero id missing from the list has already redirected above, so the
            // lookup for a nonzero id finds its own channel and CurrentId becomes that id; for
            // example, id 4 with channel 4 present gives 4.
            _viewModel.CurrentId = id == 0 ? _viewModel.ChannelList.Where(m => m.IsActive == true).Select(m => m.ChannelId).FirstOrDefault() : _viewModel.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault() == 0 ? (_viewModel.ChannelList.Where(m => m.DeafultView == true).Select(m => m.ChannelId).FirstOrDefault() == 0 ? _viewModel.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault() : _viewModel.ChannelList.Where(m => m.DeafultView == true).Select(m => m.ChannelId).FirstOrDefault()) : _viewModel.ChannelList.Where(m => m.ChannelId == id).Select(m => m.ChannelId).FirstOrDefault();
            // Channel 2 gets the service's report list without the entry keyed "Sales"; other
            // channels get it unchanged.
            _viewModel.ReportList = _viewModel.CurrentId == 2 ? _service.ReportList(_viewModel.CurrentId).Where(m => m.Key != "Sales").ToList() : _service.ReportList(_viewModel.CurrentId);
            _viewModel.ReportCode = "Default";
            // Campaign and region options are loaded for the current UTC date only, through
            // GetList, which caches each list for 200 seconds.
            List<DropDownModel> _campList = GetList("ProgramCode", userId, DateTime.UtcNow, DateTime.UtcNow, _viewModel.CurrentId.ToString());
            List<DropDownModel> _regList = GetList("RegionCode", userId, DateTime.UtcNow, DateTime.UtcNow, _viewModel.CurrentId.ToString());
            _model.CampaignList = _campList;
            _model.RegionList = _regList;
            _model.HasGrouping = false;
            // Grouping is offered only when there is something to group by, meaning more than one
            // campaign or more than one region. One of each leaves it off.
            if (_campList.Count() > 1 || _regList.Count() > 1)
            {
                _model.HasGrouping = true;
            }
            _model.DateList = DateDropdown();
            _viewModel.Analytics = _model;
            return View(_viewModel);
        }

        /// <summary>
        /// Returns just the "Analytics" partial for channel cId, so the page can switch channel or
        /// report type without a full reload.
        /// </summary>
        public ActionResult RenderAnalytics(int cId, string rCd = "Default")
        {
            AnalyticsService _service = new AnalyticsService();
            AnalyticsModel _model = new AnalyticsModel();
            _model.HasGrouping = rCd != "Sales";
            int userId = user.GetUserData().UserId;
            List<DropDownModel> _campList = GetList("ProgramCode", userId, DateTime.UtcNow, DateTime.UtcNow, cId.ToString());
            List<DropDownModel> _regList = GetList("RegionCode", userId, DateTime.UtcNow, DateTime.UtcNow, cId.ToString());
            _model.GroupingList = _service.DefaultDropdown();
            _model.CampaignList = _campList;
            _model.RegionList = _regList;
            _model.HasGrouping = false;
            // Grouping is also suppressed for the "Sales" report, whatever the campaign and region
            // counts are.
            if ((_campList.Count() > 1 || _regList.Count() > 1) && rCd != "Sales")
            {
                _model.HasGrouping = true;
            }
            _model.DateList = DateDropdown();
            return PartialView("Analytics", _model);
        }

        /// <summary>
        /// Fixed period choices; the Key values are what the page sends back, and Value is the
        /// visible label.
        /// </summary>
        private List<DropDownModel> DateDropdown()
        {
            List<DropDownModel> _list = new List<DropDownModel>();
            _list.Add(new DropDownModel { Key = "Today", Value = "Today" });
            _list.Add(new DropDownModel { Key = "PreviousDay", Value = "Previous Day" });
            _list.Add(new DropDownModel { Key = "CurrentWeek", Value = "Current Week" });
            _list.Add(new DropDownModel { Key = "PreviousWeek", Value = "Previous Week" });
            _list.Add(new DropDownModel { Key = "CurrentMonth", Value = "Current Month" });
            _list.Add(new DropDownModel { Key = "PreviousMonth", Value = "Previous Month" });
            return _list;
        }
        /// <summary>
        /// Maps the grouping names the page sends to the column names the service and caches use.
        /// Any other name, including an empty one, yields an empty string.
        /// </summary>
        private string GetFilter(string id)
        {
            string _grpFilter = string.Empty;
            switch (id)
            {
                case "Campaign":
                    _grpFilter = "ProgramCode";
                    break;
                case "Region":
                    _grpFilter = "RegionCode";
                    break;
                case "Date":
                    _grpFilter = "ReportDate";
                    break;
            }
            return _grpFilter;
        }

        /// <summary>
        /// Only the "Region" grouping returns data, namely the regions for the given campaign
        /// codes; any other grouping returns an empty JSON array.
        /// </summary>
        public JsonResult BindDropDownList(string grouping, string campaignList)
        {
            List<DropDownModel> _list = new List<DropDownModel>();
            // Outer commas are removed before whitespace, so ",A,B," becomes ["A","B"]. Entries
            // are not trimmed one by one, so "A, B" yields "A" and " B". An empty string yields
            // one empty entry.
            List<string> _camp = campaignList.Trim(',').Trim().Split(',').ToList();
            switch (grouping)
            {
                case "Region":
                    _list = _iComRepository.GetRegionNameWithProgramCode(_camp);
                    break;
            }
            return Json(_list, JsonRequestBehavior.AllowGet);
        }


        
        /// <summary>
        /// Returns only fresh data rows for a report already on screen, without the column model
        /// that GetData sends.
        /// </summary>
        public ActionResult ReloadData(string cId = "", string rId = "", string Grp = "", string fdate = "", string tdate = "", string dom = "", string camp = "", string reg = "")
        {
            ReloadModel _model = new ReloadModel();
            int userId = user.GetUserData().UserId;
            // An empty cId means channel 0; a non-numeric value makes int.Parse throw a
            // FormatException.
            int channelId = cId == "" ? 0 : int.Parse(cId);
            // Empty entries are dropped, so "Campaign,,Region" gives two groupings.
            string[] _grp = Grp.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            // Worked case: Grp "Region,Campaign" gives frtGrp "RegionCode", scdGrp "ProgramCode",
            // thdGrp "" and a selectedRow of 2. With no groupings at all, rows are grouped by
            // date.
            string frtGrp = _grp.Count() > 0 ? GetFilter(_grp[0]) : "ReportDate";
            string scdGrp = _grp.Count() > 1 ? GetFilter(_grp[1]) : "";
            string thdGrp = _grp.Count() > 2 ? GetFilter(_grp[2]) : "";
            // Dates are read in en-US month/day order. A missing date falls back to local
            // DateTime.Now, unlike the UTC date used when the page is first built.
            DateTime startTime = fdate != "" ? DateTime.Parse(fdate, new CultureInfo("en-US", false)) : DateTime.Now;
            DateTime endTime = tdate != "" ? DateTime.Parse(tdate, new CultureInfo("en-US", false)) : DateTime.Now;
            // The count of requested groupings tells GetFinalData how deep the tree goes, which
            // changes how row ids are spaced.
            int selectedRow = _grp.Count();
            // Any other rId leaves rows unassigned in the returned JSON.
            switch (rId)
            {
                case "Default":
                    List<ReportDtoModel> _data = GetCacheData(frtGrp, scdGrp, thdGrp, startTime, endTime, dom, reg.Trim(','), camp.Trim(','), selectedRow, userId, channelId);
                    _model.rows = GetFinalData(_data, selectedRow, frtGrp, scdGrp, thdGrp, "", userId, startTime, endTime, dom, reg.Trim(','), camp.Trim(','),cId);
                    break;
                case "Inventory":
                    // End date comes first here on purpose, matching the parameter order of
                    // GetInventoryCacheData.
                    _model.rows = GetInventoryCacheData(endTime, startTime, camp.Trim(','), reg.Trim(','), dom, userId);
                    break;
            }
            return Json(_model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same parameter handling as ReloadData, but it also returns the column model and supports
        /// the "Sales" report.
        /// </summary>
        public ActionResult GetData(string cId = "", string rId = "", string Grp = "", string fdate = "", string tdate = "", string dom = "", string camp = "", string reg = "")
        {
            ReportModel _model = new ReportModel();
            int userId = user.GetUserData().UserId;
            int channelId = cId == "" ? 0 : int.Parse(cId);
            string[] _grp = Grp.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            string frtGrp = _grp.Count() > 0 ? GetFilter(_grp[0]) : "ReportDate";
            string scdGrp = _grp.Count() > 1 ? GetFilter(_grp[1]) : "";
            string thdGrp = _grp.Count() > 2 ? GetFilter(_grp[2]) : "";
            DateTime startTime = fdate != "" ? DateTime.Parse(fdate, new CultureInfo("en-US", false)) : DateTime.Now;
            DateTime endTime = tdate != "" ? DateTime.Parse(tdate, new CultureInfo("en-US", false)) : DateTime.Now;
            int selectedRow = _grp.Count();

            // Columns are looked up for the requested report type before the data, and an unknown
            // rId still gets its (likely empty) column list.
            _model.colModel = GetColumnModels(userId, channelId, rId, "");
            switch (rId)
            {
                case "Default":
                    List<ReportDtoModel> _data = GetCacheData(frtGrp, scdGrp, thdGrp, startTime, endTime, dom, reg.Trim(','), camp.Trim(','), selectedRow, userId, channelId);
                    _model.Data = GetFinalData(_data, selectedRow, frtGrp, scdGrp, thdGrp, "", userId, startTime, endTime, dom, reg.Trim(','), camp.Trim(','), cId);
                    break;
                case "Sales":
                    _model.Data = GetSalesCacheData(startTime, endTime, userId);
                    break;
                case "Inventory":
                    _model.Data = GetInventoryCacheData( endTime, startTime, camp.Trim(','), reg.Trim(','), dom, userId);
                    break;
            }
            return Json(_model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the raw multi-level rows for the "Default" report, served from the application
        /// cache when an entry with the same key exists.
        /// </summary>
        private List<ReportDtoModel> GetCacheData(string frtGrp, string scdGrp, string thdGrp, DateTime startDate, DateTime endDate,
            string selectedDom, string selectedReg, string selectedProgram, int selRow, int uId, int cId)
        {
            // The key concatenates user, channel, the three groupings, the date range and the
            // filters without separators. Format "MMddyyy" prints a four-digit year in full, since
            // "yyy" only sets a minimum of three digits.
            string _cacheKey = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}", uId.ToString(),cId.ToString(), frtGrp, scdGrp, thdGrp, "", startDate.ToString("MMddyyy"), endDate.ToString("MMddyyy"), selectedDom, selectedReg, selectedProgram);

            List<ReportDtoModel> data = new List<ReportDtoModel>();
            AnalyticsService _service = new AnalyticsService();

            // A miss calls the service; a hit returns the cached list object itself, so callers
            // share one instance until it expires.
            if (HttpContext.Cache.Get(_cacheKey) == null)
            {

                data = _service.GetDefaultReport(frtGrp, scdGrp, thdGrp, startDate, endDate, selectedReg, selectedProgram, selRow, uId,cId);
                // A null result is not cached, so the next request with the same key calls the
                // service again.
                if (data != null)
                {
                    // Absolute expiry 160 seconds from now; NoSlidingExpiration means reads do not
                    // extend it.
                    HttpContext.Cache.Add(_cacheKey, data, null, DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                data = (List<ReportDtoModel>)HttpContext.Cache.Get(_cacheKey);
            }
            return data;
        }



        /// <summary>
        /// Cached per user and date range only, so channel and filters do not affect "Sales" data.
        /// </summary>
        private List<FinalReportModel> GetSalesCacheData(DateTime startDate, DateTime endDate, int uId)
        {
            // The "Sales_" prefix keeps these entries apart from the other report caches.
            string _cacheKey = string.Format("Sales_{0}{1}{2}", uId.ToString(), startDate.ToString("MMddyyy"), endDate.ToString("MMddyyy"));

            List<FinalReportModel> _list = new List<FinalReportModel>();
            AnalyticsService _service = new AnalyticsService();

            if (HttpContext.Cache.Get(_cacheKey) == null)
            {

                _list = _service.GetSales(startDate, endDate, uId);
                if (_list != null)
                {
                    HttpContext.Cache.Add(_cacheKey, _list, null, DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                _list = (List<FinalReportModel>)HttpContext.Cache.Get(_cacheKey);
            }
            return _list;
        }

        /// <summary>
        /// Inventory rows are cached per user, date range, campaign, region and dom. Note the
        /// end-date-first parameter order.
        /// </summary>
        private List<FinalReportModel> GetInventoryCacheData(DateTime endDate, DateTime startDate, string camp, string reg,string dom, int uId)
        {
            string _cacheKey = string.Format("Inventory_{0}{1}{2}{3}{4}{5}", uId.ToString(), startDate.ToString("MMddyyy"), endDate.ToString("MMddyyy"), camp,reg,dom);

            List<FinalReportModel> _list = new List<FinalReportModel>();
            AnalyticsService _service = new AnalyticsService();

            if (HttpContext.Cache.Get(_cacheKey) == null)
            {

                // Commas are trimmed again here, so direct callers need not trim the campaign and
                // region lists themselves.
                _list = _service.GetInventory(endDate, startDate, camp.Trim(','), reg.Trim(','), dom, uId);
                if (_list != null)
                {
                    HttpContext.Cache.Add(_cacheKey, _list, null, DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                _list = (List<FinalReportModel>)HttpContext.Cache.Get(_cacheKey);
            }
            return _list;
        }

        /// <summary>
        /// Flattens up to three grouping levels into one list for a tree grid, where each row's ID
        /// fixes its position after the final sort. For a two-level case with one parent and two
        /// children, this produces parent 1, header 2, children 4 and 6, and the next parent at 9.
        /// Three levels with one parent, one child and two grandchildren give parent 1, header 2,
        /// child 4, header 5 and grandchildren 7 and 9. Empty input returns an empty list with no
        /// total row.
        /// </summary>
        private List<FinalReportModel> GetFinalData(List<ReportDtoModel> data, int count, string frtGrp, string scdGrp,
            string thdGrp, string fthGrp, int pubId, DateTime startDate, DateTime endDate, string dom, string reg, string camp,string cId)
        {
           
            List<FinalReportModel> metrics = new List<FinalReportModel>();
            List<DropDownModel> _firstList = new List<DropDownModel>();
            List<DropDownModel> _secondList = new List<DropDownModel>();
            List<DropDownModel> _thirdList = new List<DropDownModel>();
            if (data.Count() > 0)
            {
                var id = string.Empty;
                // Level 0 rows are top groups, level 1 rows point to their parent through PId, and
                // level 2 rows point through PId and SId.
                var classList = data.Where(m => m.level == 0).ToList();
                var subList = data.Where(m => m.level == 1).ToList();
                var thirdLevelList = data.Where(m => m.level == 2).ToList();

                int lastRow = 0;
                int levelOne = 0;
                int levelTwoEnd = 0;
                int levelTwo = 0;
                int levelThreeEnd = 0;
                int levelThree = 0;
                int levelTwoFlag = 0;
                int levelThreeFlag = 0;

                // Display names for each level come from the cached dropdown lists; an unused
                // grouping passes an empty name to GetList.
                _firstList = GetList(frtGrp, pubId, startDate, endDate, cId);
                _secondList = GetList(scdGrp, pubId, startDate, endDate, cId);
                _thirdList = GetList(thdGrp, pubId, startDate, endDate, cId);
                var name = string.Empty;
                // Row ids start at 1; lastRow tracks the highest id used so far, so the next
                // top-level row starts after it.
                levelOne = lastRow + 1;

                // Each top-level row reserves its id (levelOne) before its children are numbered,
                // but the row object is added after them.
                foreach (var x in classList)
                {
                    levelTwo = levelOne + 1;
                    // Children match their parent id regardless of letter case.
                    var gotForSecond = subList.Where(m => m.PId.ToLower() == x.ID.ToLower());

                    foreach (var y in gotForSecond)
                    {
                        // Only the first child of each parent gets a header row, placed at the
                        // parent id plus one; children then start two ids later. Later children
                        // continue after the previous child's subtree.
                        if (levelTwoFlag == 0)
                        {
                            metrics.Add(AddHeader(1, scdGrp, levelTwo));
                            levelTwo = levelTwo + 2;
                            levelTwoFlag++;
                        }
                        else
                        {
                            levelTwo = levelTwoEnd + 1;
                        }
                        levelThree = levelTwo + 1;
                        // Grandchildren must match both the top-level id and this child's id,
                        // ignoring case.
                        var gotForThird = thirdLevelList.Where(m => m.PId.ToLower() == x.ID.ToLower() && m.SId.ToLower() == y.ID.ToLower());

                        foreach (var z in gotForThird)
                        {
                            // The first grandchild under each child inserts a level-three header
                            // right after the child id; the grandchild takes the id two past that
                            // header.
                            if (levelThreeFlag == 0)
                            {
                                levelThree = levelTwo + 1;
                                levelThreeEnd = levelThree + 1;
                                metrics.Add(AddHeader(2, thdGrp, levelThree));
                                levelThree = levelThree + 2;
                                levelThreeEnd = levelThreeEnd + 2;
                                levelTwoEnd = levelThreeEnd;
                                lastRow = levelThreeEnd;
                                levelThreeFlag++;
                            }
                            else
                            {
                                // Later grandchildren step two ids past the previous one, which
                                // leaves room between rows.
                                levelThree = levelThreeEnd + 1;
                                levelThreeEnd = levelThree + 1;
                                levelTwoEnd = levelThreeEnd;
                                lastRow = levelThreeEnd;
                            }
                            // With exactly three groupings, the child's subtree ends one past the
                            // last grandchild; otherwise it ends one past the running end.
                            levelThreeEnd = count == 3 ? levelThree + 1 : levelThreeEnd + 1;
                            levelTwoEnd = levelThreeEnd;

                            FinalReportModel _fourthLevelObj = new FinalReportModel();
                            id = z.ID.Trim();
                            _fourthLevelObj.ID = levelThree;
                            _fourthLevelObj.CR = z.CR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                            _fourthLevelObj.VTR = z.VTR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                            _fourthLevelObj.CTR = z.CTR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                            _fourthLevelObj.PCSale = z.PCSale.ToString("#,0", CultureInfo.InvariantCulture);
                            _fourthLevelObj.PVSale = z.PVSale.ToString("#,0", CultureInfo.InvariantCulture);
                            _fourthLevelObj.TotalSales = z.TotalSales.ToString("#,0", CultureInfo.InvariantCulture);
                            _fourthLevelObj.Sales = z.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                            _fourthLevelObj.CommissionType = z.CommissionType;
                            _fourthLevelObj.CommissionValue = z.CommissionValue.ToString("0.##", CultureInfo.InvariantCulture);
                            _fourthLevelObj.Cost = z.Cost.ToString("0.##", CultureInfo.InvariantCulture);
                            _fourthLevelObj.CommissionCurrency = z.CommissionCurrency;
                            _fourthLevelObj.CostCurrency = z.CostCurrency;
                            _fourthLevelObj.Impression = z.Impression.ToString("#,0", CultureInfo.InvariantCulture);
                            _fourthLevelObj.Clicks = z.Clicks.ToString("#,0", CultureInfo.InvariantCulture);
                            // Names come from the third grouping's dropdown by case-insensitive
                            // key; a key that is not found leaves Name null.
                            name = _thirdList.Where(a => a.Key.ToLower() == id.ToLower()).Select(a => a.Value).FirstOrDefault();
                            _fourthLevelObj.Name = name;
                            metrics.Add(_fourthLevelObj);
                        }
                        // Reset so that the next child gets its own level-three header.
                        levelThreeFlag = 0;

                        // With exactly two groupings, a child occupies two ids; otherwise its end
                        // follows its grandchildren's end, as tracked in levelTwoEnd.
                        levelTwoEnd = count == 2 ? levelTwo + 1 : levelTwoEnd + 1;
                        lastRow = levelTwoEnd;
                        FinalReportModel _thirdLevelObj = new FinalReportModel();
                        id = y.ID.Trim();
                        _thirdLevelObj.ID = levelTwo;
                        _thirdLevelObj.Impression = y.Impression.ToString("#,0", CultureInfo.InvariantCulture);
                        _thirdLevelObj.TotalSales = y.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                        _thirdLevelObj.Clicks = y.Clicks.ToString("#,0", CultureInfo.InvariantCulture);
                        _thirdLevelObj.CR = y.CR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                        _thirdLevelObj.VTR = y.VTR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                        _thirdLevelObj.CTR = y.CTR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                        _thirdLevelObj.CommissionType = y.CommissionType;
                        _thirdLevelObj.CommissionValue = y.CommissionValue.ToString("0.##", CultureInfo.InvariantCulture);
                        _thirdLevelObj.Cost = y.Cost.ToString("0.##", CultureInfo.InvariantCulture);
                        _thirdLevelObj.CommissionCurrency = y.CommissionCurrency;
                        _thirdLevelObj.CostCurrency = y.CostCurrency;
                        _thirdLevelObj.PCSale = y.PCSale.ToString("#,0", CultureInfo.InvariantCulture);
                        _thirdLevelObj.PVSale = y.PVSale.ToString("#,0", CultureInfo.InvariantCulture);
                        _thirdLevelObj.TotalSales = y.TotalSales.ToString("#,0", CultureInfo.InvariantCulture);
                        _thirdLevelObj.Sales = y.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                        name = _secondList.Where(a => a.Key.ToLower() == id.ToLower()).Select(a => a.Value).FirstOrDefault();
                        _thirdLevelObj.Name = name;
                        metrics.Add(_thirdLevelObj);
                    }
                    // Reset so that the next top-level row gets its own level-two header.
                    levelTwoFlag = 0;
                    // With zero or one grouping, a top-level row has no subtree and takes two ids.
                    // With more groupings, the next one starts after the last id its subtree used.
                    switch (count)
                    {
                        case 1:
                            lastRow = levelOne + 1;
                            break;
                        case 0:
                            lastRow = levelOne + 1;
                            break;
                        default:
                            lastRow = lastRow + 1;
                            break;
                    }
                    FinalReportModel _secondLevelObj = new FinalReportModel();
                    id = x.ID.Trim();
                    _secondLevelObj.ID = levelOne;
                    _secondLevelObj.Impression = x.Impression.ToString("#,0", CultureInfo.InvariantCulture);
                    _secondLevelObj.Clicks = x.Clicks.ToString("#,0", CultureInfo.InvariantCulture);
                    _secondLevelObj.TotalSales = x.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                    _secondLevelObj.CR = x.CR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                    _secondLevelObj.VTR = x.VTR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                    _secondLevelObj.CTR = x.CTR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                    _secondLevelObj.CommissionType = x.CommissionType;
                    _secondLevelObj.CommissionValue = x.CommissionValue.ToString("0.##", CultureInfo.InvariantCulture);
                    _secondLevelObj.Cost = x.Cost.ToString("0.##", CultureInfo.InvariantCulture);
                    _secondLevelObj.CommissionCurrency = x.CommissionCurrency;
                    _secondLevelObj.CostCurrency = x.CostCurrency;
                    _secondLevelObj.PCSale = x.PCSale.ToString("#,0", CultureInfo.InvariantCulture);
                    _secondLevelObj.PVSale = x.PVSale.ToString("#,0", CultureInfo.InvariantCulture);
                    _secondLevelObj.TotalSales = x.TotalSales.ToString("#,0", CultureInfo.InvariantCulture);
                    _secondLevelObj.Sales = x.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                    name = _firstList.Where(a => a.Key.ToLower() == id.ToLower()).Select(a => a.Value).FirstOrDefault();
                    _secondLevelObj.Name = name;
                    metrics.Add(_secondLevelObj);
                    // The next top-level row starts one id after this row's subtree.
                    levelOne = lastRow + 1;
                }

                // The total row takes the next unused id, which is larger than every other id, so
                // it sorts last.
                FinalReportModel totalReport = new FinalReportModel();
                totalReport.ID = levelOne;
                totalReport.Impression = classList.Sum(m => m.Impression).ToString("#,0", CultureInfo.InvariantCulture);
                // Rates in the total are recomputed from summed top-level values rather than
                // averaged; for example, 50 clicks over 2000 impressions gives 2.5, printed as
                // "2.5 %". A zero denominator makes the double division produce NaN or infinity,
                // which is formatted as text rather than throwing.
                totalReport.CTR = ((((double)classList.Sum(m => m.Clicks) / (double)classList.Sum(m => m.Impression)) * 100)).ToString("#,0.##", new CultureInfo("en-US")) + " %";
                totalReport.VTR = ((((double)classList.Sum(m => m.PVSale) / (double)classList.Sum(m => m.Impression)) * 100)).ToString("#,0.##", new CultureInfo("en-US")) + " %";
                totalReport.Cost = classList.Sum(m => m.Cost).ToString("0.##",CultureInfo.InvariantCulture);
                totalReport.CR = ((((double)classList.Sum(m => m.Sale) / (double)classList.Sum(m => m.Clicks)) * 100)).ToString("#,0.##", new CultureInfo("en-US")) + " %";
                // Currency, commission type and, below, commission value come from the first
                // top-level row only.
                totalReport.CostCurrency = classList.Select(m => m.CostCurrency).FirstOrDefault();
                totalReport.CommissionCurrency = classList.Select(m => m.CommissionCurrency).FirstOrDefault();
                totalReport.CommissionType = classList.Select(m => m.CommissionType).FirstOrDefault();
                totalReport.PCSale = classList.Sum(m => m.PCSale).ToString("#,0", CultureInfo.InvariantCulture);
                totalReport.PVSale = classList.Sum(m => m.PVSale).ToString("#,0", CultureInfo.InvariantCulture);
                totalReport.Clicks = classList.Sum(m => m.Clicks).ToString("#,0", CultureInfo.InvariantCulture);
                totalReport.Name = "Total";  
                totalReport.TotalSales = classList.Sum(m => m.TotalSales).ToString("#,0", CultureInfo.InvariantCulture);
                totalReport.Sales = classList.Sum(m => m.Sale).ToString("#,0", CultureInfo.InvariantCulture);
                totalReport.CommissionValue = classList.Select(m => m.CommissionValue).FirstOrDefault().ToString("0.##", CultureInfo.InvariantCulture);

                metrics.Add(totalReport);
            }

            // Parents were added after their children, so sorting by ID restores the order of
            // parent, header and children.
            return metrics.OrderBy(m => m.ID).ToList();
        }
        /// <summary>
        /// Prefixes the amount with a symbol chosen by currency code; unrecognised codes get "$".
        /// The amount uses the general "G" format in en-US.
        /// </summary>
        private string SetRevenue(double revenue, string currency)
        {
            string _revenue = string.Empty;
            switch (currency)
            {
                case "EUR":
                    _revenue = string.Format("&euro; {0}", revenue.ToString("G", new CultureInfo("en-US")));
                    break;
                case "USD":
                    _revenue = string.Format("$ {0}", revenue.ToString("G", new CultureInfo("en-US")));
                    break;
                case "PHP":
                    _revenue = string.Format("&#8369; {0}", revenue.ToString("G", new CultureInfo("en-US")));
                    break;
                case "RUB":
                    _revenue = string.Format("&#8381; {0}", revenue.ToString("G", new CultureInfo("en-US")));
                    break;
                default:
                    _revenue = string.Format("$ {0}", revenue.ToString("G", new CultureInfo("en-US")));
                    break;
            }

            // The symbols are written as HTML entities, and decoding turns them into the symbol
            // characters themselves.
            return System.Web.HttpUtility.HtmlDecode(_revenue);
        }

        /// <summary>
        /// Builds a header row whose metric fields hold column captions, so the grid shows the
        /// labels inline at id lftId. Name holds the grouping's display label.
        /// </summary>
        private FinalReportModel AddHeader(int selRow, string group,int lftId)
        {
            FinalReportModel _model = new FinalReportModel();
            _model.Impression = "View";
            _model.Clicks ="Clicks";
            _model.CostCurrency ="Cost Currency";
            _model.Cost ="Cost";
            _model.CR ="Conversion Rate";
            _model.PCSale ="Post Click Sales";
            _model.PVSale ="Post View Sales";
            _model.VTR = "View Through Rate";
            _model.TotalSales = "Total Sales";
            _model.Sales = "Total Sales";
            _model.CTR ="CTR";
            _model.CommissionType ="Commission Type";
            _model.CommissionValue ="Commission Value";
            _model.CommissionCurrency ="Commission Currency";
            _model.ID = lftId;

            _model.Name = GetHeaderName(group);
            return _model;
        }

        /// <summary>
        /// Turns a column name into its display label; unknown or empty names give an empty label.
        /// </summary>
        private string GetHeaderName(string grouping)
        {
            string _name = string.Empty;
            switch (grouping)
            {
                case "PlacementId":
                    _name = "Domain";
                    break;
                case "TrafficSource":
                    _name = "Traffic Source";
                    break;
                case "ProgramCode":
                    _name = "Campaign";
                    break;
                case "RegionCode":
                    _name = "Region";
                    break;
                case "ReportDate":
                    _name = "Date";
                    break;
                default:
                    break;
            }
            return _name;
        }

        /// <summary>
        /// Loads the key/label list for one grouping, channel and date range, and caches it for 200
        /// seconds under a per-user key.
        /// </summary>
        private List<DropDownModel> GetList(string grouping, int userId, DateTime startDate, DateTime endDate, string cId)
        {
            List<DropDownModel> _listData = new List<DropDownModel>();
            // The start date uses "MMddyyy" and the end date "MMddyyyy"; both print four-digit
            // years in full.
            string _cacheKey = string.Format("DD{0}{1}{2}{3}{4}", userId.ToString(), cId, grouping, startDate.ToString("MMddyyy"), endDate.ToString("MMddyyyy"));
            if (HttpContext.Cache.Get(_cacheKey) == null)
            {
                AnalyticsService _service = new AnalyticsService();
                // Called for empty grouping names too, and the result is cached under that key
                // like any other.
                _listData = _service.GetList(grouping, userId, startDate, endDate, cId);
                HttpContext.Cache.Add(_cacheKey, _listData, null, DateTime.UtcNow.AddSeconds(200), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            }
            else
            {
                _listData = (List<DropDownModel>)HttpContext.Cache.Get(_cacheKey);
            }
            return _listData;
        }

        /// <summary>
        /// Lists one entry per day, from the day before startDate through endDate inclusive; with
        /// startDate on day D and endDate on D+1, it gives three entries. The do-while adds at
        /// least one entry even if endDate comes earlier.
        /// </summary>
        private List<DropDownModel> GetDateDropdown(DateTime startDate, DateTime endDate)
        {

            DateTime day = startDate.AddDays(-1);
            List<DropDownModel> _list = new List<DropDownModel>();
            // Keys use "yyyy-MM-dd"; labels use day.month.year plus the en-US short day name.
            do
            {
                CultureInfo ci = new CultureInfo("en-US");
                _list.Add(new DropDownModel() { Key = day.ToString("yyyy-MM-dd"), Value =  day.ToString("dd.MM.yyyy ddd",ci)});
                day = day.AddDays(1);

            } while (day <= endDate);
            return _list;

        }

        /// <summary>
        /// JSON form of GetColumnModels; an empty cId means channel 0, and a non-numeric one throws
        /// in int.Parse.
        /// </summary>
        public ActionResult GetColumns(string cId = "", string reportType = "", string headerName = "")
        {
            List<ColModel> _list = new List<ColModel>();
            int userId = user.GetUserData().UserId;
            int channelId = cId == "" ? 0 : int.Parse(cId);
            _list = GetColumnModels(userId, channelId, reportType, headerName);
            return Json(_list, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Returns the grid columns for one channel and report type, optionally relabelling the
        /// "Name" column with headerName.
        /// </summary>
        private List<ColModel> GetColumnModels(int userId, int channelId, string reportType, string headerName)
        {
            List<ColModel> _list = new List<ColModel>();

            ClientService _service = new ClientService();
            // One cache entry per user holds the columns for all channels and report types;
            // filtering happens on each call.
            string _cacheKey = string.Format("ReportConfiguration_{0}", userId.ToString());
            if (HttpContext.Cache.Get(_cacheKey) == null)
            {
                _list = _service.GetReportConfiguration(userId);

                if (_list != null)
                {
                    HttpContext.Cache.Add(_cacheKey, _list, null, DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }
            else
            {
                _list = (List<ColModel>)HttpContext.Cache.Get(_cacheKey);
            }
            if (headerName != "")
            {
                // The renamed column is a copy, so the cached columns keep their labels.
                _list = _list.Select(s => s.name != "Name" ? s : new ColModel { ReportType = s.ReportType, ChannelId = s.ChannelId, name = s.name, index = s.index, label = headerName, width = s.width, align = s.align, key = s.key, hidden = s.hidden, Order = s.Order }).ToList();
            }
            // Channel and report type must both match exactly; no match gives an empty list.
            return _list.Where(m => m.ChannelId == channelId && m.ReportType == reportType).ToList();
        }
    }
}
