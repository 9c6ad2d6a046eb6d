/*
 * Reads reporting and account data for a partner dashboard from two sources: the Entity Framework
 * context handed to the constructor, for lookup tables, users, permissions and column settings,
 * and stored procedures run through DataManager against the "SqlCon" or "AudienceCon" connection
 * strings. Most stored-procedure methods share one pattern: build a DataManager, name the
 * procedure, add parameters, execute into a DataSet, and map the rows of the first table into
 * model objects, with blank cells defaulted to 0, "" or the current time. Those methods catch
 * every exception and turn it into null for lists or false for updates, so callers must treat null
 * as "no result set or an error". GetRegionNameByUserId and GetProgramListByUserId are built on
 * GetDropDown, and GetPopStatus alone opens its own connection through MySqlConnector.
 */
using Partner.GarreLia.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Configuration;
using Partner.GarreLia.Entity;
using System.Data.SqlClient;
using MySqlConnector;

namespace Partner.GarreLia.Repository
{
    /// <summary>
    /// Implements ICommonRepository over one injected context, so all Entity Framework queries made
    /// by one instance go through the same context and its tracking.
    /// </summary>
    public class CommonRepository : ICommonRepository
    {        
        /// <summary>
        /// Supplied by the caller and never created or disposed here, so the context's lifetime is
        /// owned outside this class.
        /// </summary>
        RetargetingReportEntities RptContext;
        /// <summary>
        /// Looked up by name on every read; if the "SqlCon" entry is absent, the ConnectionStrings
        /// indexer gives null and ToString throws NullReferenceException.
        /// </summary>
        private string _connectionString
        {
            get { return ConfigurationManager.ConnectionStrings["SqlCon"].ToString(); }
        }
        /// <summary>
        /// Read only by GetClientInfoPrograms; every other stored-procedure call and GetPopStatus
        /// use _connectionString.
        /// </summary>
        private string _audienceConn
        {
            get { return ConfigurationManager.ConnectionStrings["AudienceCon"].ToString(); }
        }
              
        public CommonRepository(RetargetingReportEntities RptContext)
        {          
            this.RptContext = RptContext;
        }

        #region - program list -
        public IEnumerable<ProgramMaster> GetProgramList()
        {
            // ToList runs the query now and copies the whole table into memory, so the result no
            // longer depends on the context once returned.
            return RptContext.ProgramMasters.ToList();
        }
        #endregion

        #region - region list -
        public IEnumerable<RegionMaster> GetRegionList()
        {
            return RptContext.RegionMasters.ToList();
        }
        #endregion

        #region - client list -
        public IEnumerable<Client> GetClientList()
        {
            return RptContext.Clients.ToList();
        }
        #endregion

        #region - get current user -
        /// <summary>
        /// Filters on user name and password together inside the database query, so matching
        /// follows the database column comparison; returns null when no row matches and only the
        /// first row when several share the pair.
        /// </summary>
        public UserModel GetCurrentUser(string UserName, string password)
        {
            // Projects straight into UserModel in the query, so only the listed columns are read
            // and the Password field of the result is left unset.
            return RptContext.Users.Where(m => m.UserName == UserName && m.Password == password).Select(m => new UserModel()
            {
                UserId = m.UserId,
                UserName = m.UserName,
                Email = m.Email,
                Display = m.Name,
                UserType = m.UserType,
                Prospecting = m.Prosp,
                Retargeting = m.Retarget,
                BrandDisplay = m.display,
                Branding = m.Branding,
                Pop = m.Pop,
                Phone = m.Phone,
                UserTypeId = m.UserTypeId
            }).FirstOrDefault();
        }
        #endregion 

        #region - get tracking history daily list -
        /// <summary>
        /// Same row mapping and ordering as GetTrackingHistoryDailyList but against the display
        /// dashboard procedure; both dates are sent with .Date, so a time such as 14:30 is cut to
        /// midnight of that day.
        /// </summary>
        public List<MetricModel> GetDisplayTrackingHistoryDailyList(DateTime sDate, DateTime eDate, int userId)
        {
            List<MetricModel> lstMetric = new List<MetricModel>();

            DataManager manager = new DataManager(_connectionString);
            manager.StoredProcedureName = "[V4TrackingHistoryLive_ClientDisplayDashboard]";
            manager.AddInParameter("@startdate", sDate.Date);
            manager.AddInParameter("@enddate", eDate.Date);
            manager.AddInParameter("@userId", userId);

            try
            {
                DataSet ds = manager.ExecuteDataSet();
                // A DataSet with no tables returns null, while a table with zero rows maps to an
                // empty list, so callers see two different "nothing" results.
                if (ds != null && ds.Tables.Count >= 1)
                {
                    // A database null reads as DBNull, whose ToString is "", so it falls to 0, ""
                    // or DateTime.Now; int.Parse throws on a value like "12.5" or one past Int32
                    // range, which lands in the catch and makes the whole call return null.
                    lstMetric = ds.Tables[0].AsEnumerable().Select(dr => new MetricModel
                    {
                        ReportDate = dr["ReportDate"] != null && dr["ReportDate"].ToString() != "" ? Convert.ToDateTime(dr["ReportDate"].ToString()) : DateTime.Now,
                        RegionCode = dr["RegionCode"] != null ? dr["RegionCode"].ToString().Trim() : "",
                        ProgramCode = dr["ProgramCode"] != null ? dr["ProgramCode"].ToString().Trim() : "",
                        ProgramName = dr["ProgramName"] != null ? dr["ProgramName"].ToString().Trim() : "",
                        Program = dr["Program"] != null ? dr["Program"].ToString().Trim() : "",
                        NetworkCode = dr["NetworkCode"] != null ? dr["NetworkCode"].ToString().Trim() : "",
                        Impression = dr["Impression"] != null && dr["Impression"].ToString() != "" ? int.Parse(dr["Impression"].ToString()) : 0,
                        Click = dr["Click"] != null && dr["Click"].ToString() != "" ? int.Parse(dr["Click"].ToString()) : 0,
                        Sale = dr["Sale"] != null && dr["Sale"].ToString() != "" ? int.Parse(dr["Sale"].ToString()) : 0,
                        Basket = dr["Basket"] != null && dr["Basket"].ToString() != "" ? int.Parse(dr["Basket"].ToString()) : 0,
                        Product = dr["Product"] != null && dr["Product"].ToString() != "" ? int.Parse(dr["Product"].ToString()) : 0,
                        Checkout = dr["Checkout"] != null && dr["Checkout"].ToString() != "" ? int.Parse(dr["Checkout"].ToString()) : 0,
                        ClickSale = dr["ClickSale"] != null && dr["ClickSale"].ToString() != "" ? int.Parse(dr["ClickSale"].ToString()) : 0,
                        ViewSale = dr["ViewSale"] != null && dr["ViewSale"].ToString() != "" ? int.Parse(dr["ViewSale"].ToString()) : 0,
                        SaleCommission = dr["SaleCommission"] != null && dr["SaleCommission"].ToString() != "" ? decimal.Parse(dr["SaleCommission"].ToString()) : 0
                    }).ToList();
                    // Sorts ascending by ReportDate after mapping; rows whose date was blank carry
                    // DateTime.Now and so sort after every earlier date.
                    return lstMetric.OrderBy(m => m.ReportDate).ToList();
                }
                else
                    return null;
            }
            catch (SqlException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                // Only clears the local variable; the caller gets its result from the return
                // statements above.
                manager = null;
            }
        }        
        #endregion

        #region - get campaign types -
        /// <summary>
        /// Item1 is the retargeting flag and Item2 the prospecting flag; each is true when the user
        /// has at least one UserPermissions row with Retarget equal to 1 or 0 respectively, so both
        /// can be true, and rows with any other Retarget value count toward neither.
        /// </summary>
        public Tuple<bool, bool> GetCampaignTypes(int userId)
        {
            bool retargetingStatus, prospectingStatus;
            // Two separate Count queries are sent; Count() > 0 gives true for one matching row or
            // many.
            retargetingStatus = RptContext.UserPermissions.Where(m => m.Retarget == 1 && m.UserId == userId).Count() > 0;
            prospectingStatus = RptContext.UserPermissions.Where(m => m.Retarget == 0 && m.UserId == userId).Count() > 0;
            return (new Tuple<bool, bool>(retargetingStatus, prospectingStatus));
        }
        #endregion

        #region - get region name with prog code -
        /// <summary>
        /// Joins clients to regions on RegionCode, keeps clients whose ProgramCode is in
        /// campaignArray, and groups on region name plus code so each region appears once however
        /// many matching clients it has; an empty campaignArray gives no rows.
        /// </summary>
        public List<DropDownModel> GetRegionNameWithProgramCode(List<string> campaignArray)
        {            
            // Contains on the in-memory list is sent to the database as a list of values, and
            // ToList pulls the grouped rows into memory before the projection below.
            var groupedDetails = RptContext.Clients.Join(RptContext.RegionMasters, c => c.RegionCode, r => r.RegionCode, (c, r) => new { c, r }).Where(h => campaignArray.Contains(h.c.ProgramCode))
                                                .GroupBy(h => new { h.r.RegionName, h.r.RegionCode }, h => new { h.r, h.c }).ToList();
            // Only the group keys are read: Value is the region name and Key the region code, so
            // two codes sharing one name still give two entries.
            return groupedDetails.Select(res => new DropDownModel
            {
                Value = res.Key.RegionName,
                Key = res.Key.RegionCode
            }).ToList();
        }
        #endregion

        #region - get report configuration -
        /// <summary>
        /// Returns every column setting stored for the user, across all channels and report types,
        /// with no ordering applied here.
        /// </summary>
        public List<ColModel> GetReportConfiguration(int userId)
        {
            // The casts from nullable columns for width, key, status, channel and order make the
            // query throw when any of those values is null in a matching row, and there is no
            // catch in this method.
            return RptContext.ReportConfigurations.Where(x => x.UserId == userId).Select(x => new ColModel
            {
                name = x.ColumnName,
                width = (int)x.ColumnWidth,
                label = x.ColumnLabel,
                key = (bool)x.ColumnKey,
                index = x.ColumnIndex,
                hidden = (bool)x.ColumnStatus,
                align = x.TextAlignment,
                ChannelId = (int)x.ChannelId,
                ReportType = x.ReportType,
                Order = (int)x.ColumnOrder
            }).ToList();
         }
        #endregion

        #region - region and program lists by user -
        /// <summary>
        /// Calls GetDropDown with today as both start and end, treats its null result as an empty
        /// list, then keeps one entry per RegionCode named after the first row of that code; rows
        /// (R1, North), (R1, North), (R2, South) give two entries.
        /// </summary>
        public List<DropDownModel> GetRegionNameByUserId(int userId, int type)
        {
            return (GetDropDown(userId, type, DateTime.Now, DateTime.Now) ?? new List<LookUpModel>())
                .GroupBy(m => m.RegionCode).Select(g => new DropDownModel { Key = g.Key, Value = g.First().RegionName }).ToList();
        }

        /// <summary>
        /// Same approach as GetRegionNameByUserId but grouped on ProgramCode with the first row's
        /// ProgramName; rows (P1, Alpha), (P2, Beta), (P1, Alpha) give P1 and P2.
        /// </summary>
        public List<DropDownModel> GetProgramListByUserId(int userId, int type)
        {
            return (GetDropDown(userId, type, DateTime.Now, DateTime.Now) ?? new List<LookUpModel>())
                .GroupBy(m => m.ProgramCode).Select(g => new DropDownModel { Key = g.Key, Value = g.First().ProgramName }).ToList();
        }
        #endregion

        #region - get drop down data -
        public List<LookUpModel> GetDropDown(int userId, int type, DateTime sDate, DateTime eDate)
        {
            DataManager manager = new DataManager(_connectionString);
            manager.StoredProcedureName = "[V4TrackingHistoryLive_GetClientDropDown]";
            manager.AddInParameter("@UserId", userId);
            manager.AddInParameter("@CampType", type);
            manager.AddInParameter("@StarDate", sDate.Date);
            manager.AddInParameter("@EndDate", eDate.Date);
            try
            {
                DataSet ds = manager.ExecuteDataSet();
                // Null when the procedure yields no table; an empty table gives an empty list,
                // which the two callers above turn into an empty dropdown.
                if (ds != null && ds.Tables.Count >= 1)
                {
                    // Identifier comes from the PRG_CODE column, separate from PROGRAM_CODE; a
                    // blank USERID becomes 0, and a non-numeric one throws and makes the method
                    // return null.
                    var lstMetric = ds.Tables[0].AsEnumerable()
                   .Select(dr => new LookUpModel
                   {
                       UserId = dr["USERID"] != null && dr["USERID"].ToString() != "" ? Convert.ToInt32(dr["USERID"].ToString()) : 0,
                       ProgramCode = dr["PROGRAM_CODE"] != null ? dr["PROGRAM_CODE"].ToString().Trim() : "",
                       ProgramName = dr["PROGRAM_NAME"] != null ? dr["PROGRAM_NAME"].ToString().Trim() : "",
                       RegionCode = dr["REGION_CODE"] != null ? dr["REGION_CODE"].ToString().Trim() : "",
                       RegionName = dr["REGION_NAME"] != null ? dr["REGION_NAME"].ToString().Trim() : "",
                       Identifier = dr["PRG_CODE"] != null ? dr["PRG_CODE"].ToString().Trim() : "",
                   }).ToList();
                    return lstMetric;
                }
                else
                    return null;
            }
            catch (SqlException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                manager = null;
            }
        }        
        #endregion

        #region - get default report - prospective -
        /// <summary>
        /// Passes three grouping names and the selected group index to the prospective daily report
        /// procedure, together with program, region and client filters, and maps each row into
        /// ReportDtoModel; ClickSale is not read here, so PCSale stays at its default.
        /// </summary>
        public List<ReportDtoModel> GetDefaultReportProspective(string frtGrp, string scdGrp, string thdGrp, DateTime startDate, DateTime endDate, string selectedReg, string selectedProgram, int selRow, int cId)
        {
            DataManager manager = new DataManager(_connectionString);
            manager.StoredProcedureName = "[V4TrackingHistoryProspective_GetClientDailyReport]";
            manager.AddInParameter("@GROUPING_FRT", frtGrp);
            manager.AddInParameter("@GROUPING_SCD", scdGrp);
            manager.AddInParameter("@GROUPING_THD", thdGrp);
            manager.AddInParameter("@SELECTED_GRP", selRow);
            // Dates are sent as text; in a custom format the "/" is replaced by the current
            // culture's date separator, so the text depends on the thread culture, unlike
            // GetInventoryReport, which fixes en-US.
            manager.AddInParameter("@startdate", startDate.ToString("MM/dd/yyyy"));
            manager.AddInParameter("@enddate", endDate.ToString("MM/dd/yyyy"));
            manager.AddInParameter("@programcode", selectedProgram);
            manager.AddInParameter("@regioncode", selectedReg);
            manager.AddInParameter("@clientId", cId);
            try
            {
                DataSet ds = manager.ExecuteDataSet();
                if (ds != null && ds.Tables.Count >= 1)
                {
                    // Each row also carries Level as a number and CurrentId, PrimaryId,
                    // SecondaryId and TertiaryId as trimmed strings; Convert.ToInt32 on a string
                    // like "3.0" throws, so the method returns null.
                    var lstMetric = ds.Tables[0].AsEnumerable()
                   .Select(dr => new ReportDtoModel
                   {
                       Date = dr["ReportDate"] != null && dr["ReportDate"].ToString() != "" ? Convert.ToDateTime(dr["ReportDate"].ToString()) : DateTime.Now,
                       Impression = dr["Impression"] != null && dr["Impression"].ToString() != "" ? Convert.ToInt32(dr["Impression"].ToString()) : 0,
                       Clicks = dr["Click"] != null && dr["Click"].ToString() != "" ? Convert.ToInt32(dr["Click"].ToString()) : 0,
                       Sale = dr["Sale"] != null && dr["Sale"].ToString() != "" ? Convert.ToInt32(dr["Sale"].ToString()) : 0,
                       PVSale = dr["ViewSale"] != null && dr["ViewSale"].ToString() != "" ? Convert.ToInt32(dr["ViewSale"].ToString()) : 0,
                       CTR = dr["CTR"] != null && dr["CTR"].ToString() != "" ? Convert.ToDecimal(dr["CTR"].ToString()) : 0,
                       TotalSales = dr["TotalSale"] != null && dr["TotalSale"].ToString() != "" ? Convert.ToInt32(dr["TotalSale"].ToString()) : 0,
                       CR = dr["ConversionRate"] != null && dr["ConversionRate"].ToString() != "" ? Convert.ToDecimal(dr["ConversionRate"].ToString()) : 0,
                       VTR = dr["VTR"] != null && dr["VTR"].ToString() != "" ? Convert.ToDecimal(dr["VTR"].ToString()) : 0,
                       CommissionValue = dr["CommissionValue"] != null && dr["CommissionValue"].ToString() != "" ? Convert.ToDecimal(dr["CommissionValue"].ToString()) : 0,
                       CommissionCurrency = dr["CommissionCurrency"] != null ? dr["CommissionCurrency"].ToString().Trim() : "",
                       CommissionType = dr["CommissionType"] != null ? dr["CommissionType"].ToString().Trim() : "",
                       CostCurrency = dr["CostCurrency"] != null ? dr["CostCurrency"].ToString().Trim() : "",
                       Cost = dr["Cost"] != null && dr["Cost"].ToString() != "" ? Convert.ToDecimal(dr["Cost"].ToString()) : 0,
                       ID = dr["CurrentId"] != null ? dr["CurrentId"].ToString().Trim() : "",
                       level = dr["Level"] != null && dr["Level"].ToString() != "" ? Convert.ToInt32(dr["Level"].ToString()) : 0,
                       PId = dr["PrimaryId"] != null ? dr["PrimaryId"].ToString().Trim() : "",
                       SId = dr["SecondaryId"] != null ? dr["SecondaryId"].ToString().Trim() : "",
                       TId = dr["TertiaryId"] != null ? dr["TertiaryId"].ToString().Trim() : "",
                   }).ToList();
                    return lstMetric;
                }
                else
                    return null;
            }
            catch (SqlException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                manager = null;
            }
        }        
        #endregion

        #region - pixle detail list - 
        /// <summary>
        /// Same parameters and mapping as GetDefaultReportProspective but against the live daily
        /// report procedure, and it also maps ClickSale into PCSale.
        /// </summary>
        public List<ReportDtoModel> GetPixelDetailList(string frtGrp, string scdGrp, string thdGrp, DateTime startDate, DateTime endDate, string selectedReg, string selectedProgram, int selRow, int cId)
        {
            DataManager manager = new DataManager(_connectionString);
            manager.StoredProcedureName = "[V4TrackingHistoryLive_GetClientDailyReport]";
            manager.AddInParameter("@GROUPING_FRT", frtGrp);
            manager.AddInParameter("@GROUPING_SCD", scdGrp);
            manager.AddInParameter("@GROUPING_THD", thdGrp);
            manager.AddInParameter("@SELECTED_GRP", selRow);
            manager.AddInParameter("@startdate", startDate.ToString("MM/dd/yyyy"));
            manager.AddInParameter("@enddate", endDate.ToString("MM/dd/yyyy"));
            manager.AddInParameter("@programcode", selectedProgram);
            manager.AddInParameter("@regioncode", selectedReg);
            manager.AddInParameter("@clientId", cId);
            try
            {
                DataSet ds = manager.ExecuteDataSet();
                // Null when no table comes back; an empty table gives an empty list.
                if (ds != null && ds.Tables.Count >= 1)
                {
                    // Rate columns CTR, ConversionRate and VTR are parsed as decimal, while counts
                    // go through Convert.ToInt32, so a count sent with a fractional part makes the
                    // whole call return null.
                    var lstMetric = ds.Tables[0].AsEnumerable()
                   .Select(dr => new ReportDtoModel
                   {
                       Date = dr["ReportDate"] != null && dr["ReportDate"].ToString() != "" ? Convert.ToDateTime(dr["ReportDate"].ToString()) : DateTime.Now,
                       Impression = dr["Impression"] != null && dr["Impression"].ToString() != "" ? Convert.ToInt32(dr["Impression"].ToString()) : 0,
                       Clicks = dr["Click"] != null && dr["Click"].ToString() != "" ? Convert.ToInt32(dr["Click"].ToString()) : 0,
                       Sale = dr["Sale"] != null && dr["Sale"].ToString() != "" ? Convert.ToInt32(dr["Sale"].ToString()) : 0,
                       PVSale = dr["ViewSale"] != null && dr["ViewSale"].ToString() != "" ? Convert.ToInt32(dr["ViewSale"].ToString()) : 0,
                       PCSale = dr["ClickSale"] != null && dr["ClickSale"].ToString() != "" ? Convert.ToInt32(dr["ClickSale"].ToString()) : 0,
                       CTR = dr["CTR"] != null && dr["CTR"].ToString() != "" ? Convert.ToDecimal(dr["CTR"].ToString()) : 0,
                       TotalSales = dr["TotalSale"] != null && dr["TotalSale"].ToString() != "" ? Convert.ToInt32(dr["TotalSale"].ToString()) : 0,
                       CR = dr["ConversionRate"] != null && dr["ConversionRate"].ToString() != "" ? Convert.ToDecimal(dr["ConversionRate"].ToString()) : 0,
                       VTR = dr["VTR"] != null && dr["VTR"].ToString() != "" ? Convert.ToDecimal(dr["VTR"].ToString()) : 0,
                       CommissionValue = dr["CommissionValue"] != null && dr["CommissionValue"].ToString() != "" ? Convert.ToDecimal(dr["CommissionValue"].ToString()) : 0,
                       CommissionCurrency = dr["CommissionCurrency"] != null ? dr["CommissionCurrency"].ToString().Trim() : "",
                       CommissionType = dr["CommissionType"] != null ? dr["CommissionType"].ToString().Trim() : "",
                       CostCurrency = dr["CostCurrency"] != null ? dr["CostCurrency"].ToString().Trim() : "",
                       Cost = dr["Cost"] != null && dr["Cost"].ToString() != "" ? Convert.ToDecimal(dr["Cost"].ToString()) : 0,
                       ID = dr["CurrentId"] != null ? dr["CurrentId"].ToString().Trim() : "",
                       level = dr["Level"] != null && dr["Level"].ToString() != "" ? Convert.ToInt32(dr["Level"].ToString()) : 0,
                       PId = dr["PrimaryId"] != null ? dr["PrimaryId"].ToString().Trim() : "",
                       SId = dr["SecondaryId"] != null ? dr["SecondaryId"].ToString().Trim() : "",
                       TId = dr["TertiaryId"] != null ? dr["TertiaryId"].ToString().Trim() : "",
                   }).ToList();
                    return lstMetric;
                }
                else
                    return null;
            }
            catch (SqlException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                manager = null;
            }
        }
        #endregion

        #region - get client live info Program -
        public List<SegmentModel> GetClientInfoPrograms(DateTime startDate, DateTime endDate, string programName)
        {
            DataSet ds;
            DataManager manager = new DataManager(_audienceConn);
            List<SegmentModel> lstSegment = new List<SegmentModel>();
            manager.StoredProcedureName = "Audience_ClientInfo";
            manager.AddInParameter("@startDate", startDate);
            manager.AddInParameter("@endDate", endDate);
            manager.AddInParameter("@programCode", programName);
            try
            {
                ds = manager.ExecuteDataSet();
                // Checks for a missing table before mapping; an empty table still maps to an empty
                // list.
                if (ds == null || ds.Tables.Count == 0)
                    return null;
                // Numeric cells are tested against DBNull.Value and default to 0; AddedDate must
                // be text in exactly day/month/year form under the invariant culture, so a blank
                // or differently shaped value throws FormatException and the method returns null.
                lstSegment = ds.Tables[0].AsEnumerable()
                    .Select(dr => new SegmentModel
                    {
                        ProgramName = dr["ProgramName"] != null ? dr["ProgramName"].ToString() : "",
                        Product = dr["Product"] != DBNull.Value ? Convert.ToInt32(dr["Product"]) : 0,
                        Basket = dr["Basket"] != DBNull.Value ? Convert.ToInt32(dr["Basket"]) : 0,
                        ReportDate = dr["AddedDate"] != null ? DateTime.ParseExact(dr["AddedDate"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) : DateTime.UtcNow,
                        Checkout = dr["Checkout"] != DBNull.Value ? Convert.ToInt32(dr["Checkout"]) : 0,
                        Average = dr["Average"] != DBNull.Value ? Convert.ToDecimal(dr["Average"]) : 0,
                        Amount = dr["Amount"] != DBNull.Value ? Convert.ToDecimal(dr["Amount"]) : 0,
                    })
                    .ToList();
                return lstSegment;
            }
            catch (SqlException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                manager = null;
            }
        }        
        #endregion

        #region -  sales report - 
        /// <summary>
        /// Reads dashboard sales totals for one user; the start and end values are sent with their
        /// time of day, unlike the methods that use .Date.
        /// </summary>
        public List<ReportDtoModel> GetDashboardSales(DateTime startDate, DateTime endDate, int userId)
        {
            List<ReportDtoModel> lstMetric = new List<ReportDtoModel>();
            DataManager manager = new DataManager(_connectionString);
            manager.StoredProcedureName = "[V4TransactionSales_ClientDashboard]";          
            manager.AddInParameter("@USERID", userId);
            manager.AddInParameter("@START_DATE", startDate);
            manager.AddInParameter("@END_DATE", endDate);
            try
            {
                DataSet ds = manager.ExecuteDataSet();
                if (ds != null && ds.Tables.Count >= 1)
                {
                    // ProgramName and RegionName are filled from the ProgramCode and RegionCode
                    // columns, so on these rows they hold codes, and Currency goes into
                    // CostCurrency.
                    lstMetric = ds.Tables[0].AsEnumerable()
                    .Select(dr => new ReportDtoModel
                    {
                        ProgramName = dr["ProgramCode"] != null ? dr["ProgramCode"].ToString().Trim() : "",
                        RegionName = dr["RegionCode"] != null ? dr["RegionCode"].ToString().Trim() : "",
                        Amount = dr["Amount"] != null && dr["Amount"].ToString() != "" ? Convert.ToDecimal(dr["Amount"].ToString()) : 0,
                        CostCurrency = dr["Currency"] != null ? dr["Currency"].ToString().Trim() : ""
                    }).ToList();
                    return lstMetric;
                }
                else
                    return null;
            }
            catch (SqlException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                manager = null;
            }
        }
        #endregion

        #region - sale report -
        /// <summary>
        /// Sends blank program, region, network, sub id, IP and order id values and a fixed row
        /// window from 0 to 10000, so callers can filter only by user and date and get at most what
        /// that window returns.
        /// </summary>
        public List<ReportDtoModel> GetSalesReport(DateTime startDate, DateTime endDate, int userId)
        {
            List<ReportDtoModel> lstMetric = new List<ReportDtoModel>();
            DataManager manager = new DataManager(_connectionString);
            manager.StoredProcedureName = "[Transaction_Sales_ByDate_ByUser]";
            manager.AddInParameter("@startdate", startDate.Date);
            manager.AddInParameter("@enddate", endDate.Date);
            manager.AddInParameter("@programcode", "");
            manager.AddInParameter("@regioncode", "");
            manager.AddInParameter("@networkcode", "");
            manager.AddInParameter("@subId", "");
            manager.AddInParameter("@ip", "");
            manager.AddInParameter("@orderId", "");
            manager.AddInParameter("@startRow", 0);
            manager.AddInParameter("@endRow", 10000);
            manager.AddInParameter("@userId", userId);
            try
            {
                DataSet ds = manager.ExecuteDataSet();
                if (ds != null && ds.Tables.Count >= 1)
                {
                    // RowNo goes into ID and CurrencyCode into CostCurrency; a blank
                    // ConversionTime becomes 0 and a fractional one throws in int.Parse, making
                    // the call return null.
                    lstMetric = ds.Tables[0].AsEnumerable()
                    .Select(dr => new ReportDtoModel
                    {
                        ID = dr["RowNo"] != null ? dr["RowNo"].ToString().Trim() : "",
                        Date = dr["SalesDate"] != null && dr["SalesDate"].ToString() != "" ? Convert.ToDateTime(dr["SalesDate"].ToString()) : DateTime.Now,
                        ProgramName = dr["ProgramName"] != null ? dr["ProgramName"].ToString().Trim() : "",
                        RegionName = dr["RegionName"] != null ? dr["RegionName"].ToString().Trim() : "",
                        SubId = dr["SubId"] != null ? dr["SubId"].ToString().Trim() : "",
                        OrderId = dr["OrderId"] != null ? dr["OrderId"].ToString().Trim() : "",
                        Amount = dr["Amount"] != null && dr["Amount"].ToString() != "" ? Convert.ToDecimal(dr["Amount"].ToString()) : 0,
                        CostCurrency = dr["CurrencyCode"] != null ? dr["CurrencyCode"].ToString().Trim() : "",
                        Commission = dr["Commission"] != null && dr["Commission"].ToString() != "" ? Convert.ToDecimal(dr["Commission"].ToString()) : 0,
                        CustomerType = dr["CustomerType"] != null ? dr["CustomerType"].ToString().Trim() : "",
                        TimeToConversion = dr["ConversionTime"] != null && dr["ConversionTime"].ToString() != "" ? int.Parse(dr["ConversionTime"].ToString()) : 0
                    }).ToList();
                    return lstMetric;
                }
                else
                    return null;
            }
            catch (SqlException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                manager = null;
            }
        }
        #endregion

        #region - inventory report -
        /// <summary>
        /// The end date comes first in the parameter list; startDate is used only to count days and
        /// is never sent to the procedure itself.
        /// </summary>
        public List<ReportDtoModel> GetInventoryReport(DateTime endDate, DateTime startDate, string progCode, string regCode, string netCode, int userId)
        {
            List<ReportDtoModel> lstMetric = new List<ReportDtoModel>();
            DataManager manager = new DataManager(_connectionString);
            DataSet ds;
            // Whole days between the two values, with 0 raised to 1: an end exactly seven days
            // after the start gives 7, an end 36 hours after gives 1 because Days truncates, and
            // the same instant gives 1; an end before the start gives a negative count, which is
            // sent unchanged.
            int totalDays = endDate.Subtract(startDate).Days == 0 ? 1 : endDate.Subtract(startDate).Days;
            manager.StoredProcedureName = "[TrackingHistoryLive_DailyReport_Partner]";
            // The en-US culture keeps the separator a literal slash whatever the thread culture
            // is.
            manager.AddInParameter("@enddate", endDate.ToString("MM/dd/yyyy", new System.Globalization.CultureInfo("en-US")));
            manager.AddInParameter("@totaldays", totalDays);
            manager.AddInParameter("@programcode", progCode);
            manager.AddInParameter("@regioncode", regCode);
            manager.AddInParameter("@networkcode", netCode);
            manager.AddInParameter("@startRow", 0);
            manager.AddInParameter("@endRow", 10000);
            manager.AddInParameter("@userId", userId);
            try
            {
                ds = manager.ExecuteDataSet();
                if (ds != null && ds.Tables.Count >= 1)
                {
                    // AdImpression, TotalClick, isClickSale and Sale map into Impression, Clicks,
                    // PCSale and TotalSales; ViewSale maps into PVSale.
                    lstMetric = ds.Tables[0].AsEnumerable()
                   .Select(dr => new ReportDtoModel
                   {
                       Date = dr["ReportDate"] != null && dr["ReportDate"].ToString() != "" ? Convert.ToDateTime(dr["ReportDate"].ToString()) : DateTime.Now,
                       ProgramName = dr["ProgramName"] != null ? dr["ProgramName"].ToString().Trim() : "",
                       RegionName = dr["RegionName"] != null ? dr["RegionName"].ToString().Trim() : "",
                       Impression = dr["AdImpression"] != null && dr["AdImpression"].ToString() != "" ? int.Parse(dr["AdImpression"].ToString()) : 0,
                       Clicks = dr["TotalClick"] != null && dr["TotalClick"].ToString() != "" ? int.Parse(dr["TotalClick"].ToString()) : 0,
                       CTR = dr["CTR"] != null && dr["CTR"].ToString() != "" ? Convert.ToDecimal(dr["CTR"].ToString()) : 0,
                       Cost = dr["Cost"] != null && dr["Cost"].ToString() != "" ? Convert.ToDecimal(dr["Cost"].ToString()) : 0,
                       PVSale = dr["ViewSale"] != null && dr["ViewSale"].ToString() != "" ? int.Parse(dr["ViewSale"].ToString()) : 0,
                       PCSale = dr["isClickSale"] != null && dr["isClickSale"].ToString() != "" ? int.Parse(dr["isClickSale"].ToString()) : 0,
                       TotalSales = dr["Sale"] != null && dr["Sale"].ToString() != "" ? int.Parse(dr["Sale"].ToString()) : 0,
                       CostCurrency = dr["CurrencyCode"] != null ? dr["CurrencyCode"].ToString().Trim() : "",
                   }).ToList();
                    return lstMetric;
                }
                else
                    return null;
            }
            catch (SqlException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                manager = null;
            }
        }
        #endregion

        #region - get tracking history daily list -
        /// <summary>
        /// Daily metrics for the user's dashboard over whole days, with times cut to midnight,
        /// mapped as in GetDisplayTrackingHistoryDailyList.
        /// </summary>
        public List<MetricModel> GetTrackingHistoryDailyList(DateTime sDate, DateTime eDate, int userId)
        {
            List<MetricModel> lstMetric = new List<MetricModel>();

            DataManager manager = new DataManager(_connectionString);
            manager.StoredProcedureName = "[V4TrackingHistoryLive_ClientDashboard]";
            manager.AddInParameter("@startdate", sDate.Date);
            manager.AddInParameter("@enddate", eDate.Date);
            manager.AddInParameter("@userId", userId);

            try
            {
                DataSet ds = manager.ExecuteDataSet();
                if (ds != null && ds.Tables.Count >= 1)
                {
                    lstMetric = ds.Tables[0].AsEnumerable()
                    .Select(dr => new MetricModel
                    {
                        ReportDate = dr["ReportDate"] != null && dr["ReportDate"].ToString() != "" ? Convert.ToDateTime(dr["ReportDate"].ToString()) : DateTime.Now,
                        RegionCode = dr["RegionCode"] != null ? dr["RegionCode"].ToString().Trim() : "",
                        ProgramCode = dr["ProgramCode"] != null ? dr["ProgramCode"].ToString().Trim() : "",
                        ProgramName = dr["ProgramName"] != null ? dr["ProgramName"].ToString().Trim() : "",
                        Program = dr["Program"] != null ? dr["Program"].ToString().Trim() : "",
                        NetworkCode = dr["NetworkCode"] != null ? dr["NetworkCode"].ToString().Trim() : "",
                        Impression = dr["Impression"] != null && dr["Impression"].ToString() != "" ? int.Parse(dr["Impression"].ToString()) : 0,
                        Click = dr["Click"] != null && dr["Click"].ToString() != "" ? int.Parse(dr["Click"].ToString()) : 0,
                        Sale = dr["Sale"] != null && dr["Sale"].ToString() != "" ? int.Parse(dr["Sale"].ToString()) : 0,
                        Basket = dr["Basket"] != null && dr["Basket"].ToString() != "" ? int.Parse(dr["Basket"].ToString()) : 0,
                        Product = dr["Product"] != null && dr["Product"].ToString() != "" ? int.Parse(dr["Product"].ToString()) : 0,
                        Checkout = dr["Checkout"] != null && dr["Checkout"].ToString() != "" ? int.Parse(dr["Checkout"].ToString()) : 0,
                        ClickSale = dr["ClickSale"] != null && dr["ClickSale"].ToString() != "" ? int.Parse(dr["ClickSale"].ToString()) : 0,
                        ViewSale = dr["ViewSale"] != null && dr["ViewSale"].ToString() != "" ? int.Parse(dr["ViewSale"].ToString()) : 0,
                        SaleCommission = dr["SaleCommission"] != null && dr["SaleCommission"].ToString() != "" ? decimal.Parse(dr["SaleCommission"].ToString()) : 0
                    }).ToList();
                    // Rows are returned in ascending ReportDate order, with rows that had no date
                    // dated now and sorted after earlier ones.
                    return lstMetric.OrderBy(m => m.ReportDate).ToList();
                }
                else
                    return null;
            }
            catch (SqlException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                manager = null;
            }
        }        
        #endregion

        #region - pop up controller -
        /// <summary>
        /// Returns true once the procedure runs without throwing, whatever it returns or however
        /// many rows it touches; any exception leaves the result false.
        /// </summary>
        public bool UpdatePopStatus(int userId, int status)
        {
            bool result = false;
            DataManager manager = new DataManager(_connectionString);
            manager.StoredProcedureName = "[Client_UpdatePopUpStatus]";
            manager.AddInParameter("@UserId", userId);
            manager.AddInParameter("@Status", status);
            try
            {
                // The DataSet is not read; only the absence of an exception matters.
                DataSet ds = manager.ExecuteDataSet();
                result = true;
            }
            catch (SqlException ex)
            {
            }
            catch (Exception ex)
            {
            }
            finally
            {
                manager = null;
            }
            return result;
        }
        #endregion

        #region - get pop controller -
        /// <summary>
        /// Reads the IsPopUp column for the user through a MySqlConnection built from the "SqlCon"
        /// string, with userId bound as a parameter rather than joined into the SQL text.
        /// </summary>
        public bool GetPopStatus(int userId)
        {
            bool result = false;
            try
            {
                using (MySqlConnection sqlconn = new MySqlConnection(_connectionString))
                {
                    string query = "SELECT IsPopUp FROM Users WHERE UserId=@ID";
                    MySqlCommand cmd = new MySqlCommand(query, sqlconn);
                    cmd.Parameters.AddWithValue("@ID", userId);
                    sqlconn.Open();
                    object popstatus = cmd.ExecuteScalar();
                    // Only the text "0" gives false; "1" or "2" gives true, and so does a database
                    // null because its text is "". With no matching user, ExecuteScalar gives
                    // null, ToString throws, and the catch returns false.
                    result = (popstatus.ToString() == "0" ? 0 : 1) == 1;
                }
            }
            catch (Exception ex)
            {
                return result;
            }
            return result;
        }        
        #endregion

        #region - tracking history prosp list -
        /// <summary>
        /// Maps four prospecting counts per row from the first table; no date or grouping column is
        /// read and the rows are not sorted.
        /// </summary>
        public List<TrackingHistoryProspective> GetTrackingHistoryProspectiveList(int userId, DateTime sDate, DateTime eDate)
        {
            List<TrackingHistoryProspective> lstMetric = new List<TrackingHistoryProspective>();

            DataManager manager = new DataManager(_connectionString);
            manager.StoredProcedureName = "[V4TrackingHistoryProspective_ClientReport]";
            manager.AddInParameter("@startdate", sDate.Date);
            manager.AddInParameter("@enddate", eDate.Date);
            manager.AddInParameter("@userId", userId);

            try
            {
                DataSet ds = manager.ExecuteDataSet();
                if (ds != null && ds.Tables.Count >= 1)
                {
                    // Blank cells become 0, and int.Parse throws on a fractional or out-of-range
                    // value, so the method returns null.
                    lstMetric = ds.Tables[0].AsEnumerable()
                    .Select(dr => new TrackingHistoryProspective
                    {
                        ProspClick = (dr["Click"] != null && dr["Click"].ToString() != "") ? int.Parse(dr["Click"].ToString()) : 0,
                        ProspImpression = dr["Impression"] != null && dr["Impression"].ToString() != "" ? int.Parse(dr["Impression"].ToString()) : 0,
                        ProspSales = dr["Sales"] != null && dr["Sales"].ToString() != "" ? int.Parse(dr["Sales"].ToString()) : 0,
                        ProspViewSales = dr["ViewSales"] != null && dr["ViewSales"].ToString() != "" ? int.Parse(dr["ViewSales"].ToString()) : 0
                    }).ToList();
                    return lstMetric;
                }
                else
                    return null;
            }
            catch (SqlException ex)
            {
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                manager = null;
            }
        }
        #endregion

        #region - change password -
        public bool ChangePassword(UserModel model)
        {
            DataManager manager = new DataManager(_connectionString);
            manager.StoredProcedureName = "Users_Update";
            manager.AddInParameter("@Password", model.Password);
            manager.AddInParameter("@Name ", model.Display);
            manager.AddInParameter("@Email", model.Email);
            manager.AddInParameter("@Phone", model.Phone);
            manager.AddInParameter("@AddedUser", model.UserId);
            manager.AddInParameter("@UserId", model.UserId);
            try
            {
                DataSet ds = manager.ExecuteDataSet();
                // True means only that no exception was thrown; a user id that matches no row
                // still returns true.
                return true;
            }
            catch (SqlException ex)
            {
                // Any failure, database or otherwise, comes back as false with the exception
                // discarded.
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                manager = null;
            }
        }
        #endregion
    }
}
