/*
 * Data-access contract for lookups of programs, regions and clients, date-ranged tracking, sales,
 * inventory, dashboard and pixel reports, user sign-in and password change, a per-user popup
 * status and per-user report columns. Most report methods are scoped by a user id or a cId.
 */
using Partner.GarreLia.Entity;
using Partner.GarreLia.Models;
using System;
using System.Collections.Generic;

namespace Partner.GarreLia.Repository
{
    public interface ICommonRepository
    {
        IEnumerable<ProgramMaster> GetProgramList();
        IEnumerable<RegionMaster> GetRegionList();
        IEnumerable<Client> GetClientList();
        /// <summary>
        /// Returns two flags for the given user as a pair.
        /// </summary>
        Tuple<bool, bool> GetCampaignTypes(int userId);
        List<DropDownModel> GetRegionNameWithProgramCode(List<string> campaignArray);
        List<MetricModel> GetTrackingHistoryDailyList(DateTime sDate, DateTime eDate, int userId);
        List<TrackingHistoryProspective> GetTrackingHistoryProspectiveList(int userId, DateTime sDate, DateTime eDate);
        /// <summary>
        /// The three group strings, region, program, row and cId filters narrow rows between
        /// startDate and endDate; GetDefaultReportProspective takes the same parameters in the same
        /// order.
        /// </summary>
        List<ReportDtoModel> GetPixelDetailList(string frtGrp, string scdGrp, string thdGrp, DateTime startDate, DateTime endDate, string selectedReg, string selectedProgram, int selRow, int cId);
        List<ReportDtoModel> GetDefaultReportProspective(string frtGrp, string scdGrp, string thdGrp, DateTime startDate, DateTime endDate, string selectedReg, string selectedProgram, int selRow, int cId);
        List<ReportDtoModel> GetSalesReport(DateTime startDate, DateTime endDate, int userId);
        /// <summary>
        /// Takes endDate before startDate, unlike the other report methods, so callers must pass
        /// the dates in this order.
        /// </summary>
        List<ReportDtoModel> GetInventoryReport(DateTime endDate, DateTime startDate, string progCode, string regCode, string netCode, int userId);
        /// <summary>
        /// Looks up a user by name and password.
        /// </summary>
        UserModel GetCurrentUser(string UserName, string password);
        List<DropDownModel> GetRegionNameByUserId(int userId, int type);
        List<DropDownModel> GetProgramListByUserId(int userId, int type);
        List<LookUpModel> GetDropDown(int userId, int type, DateTime sDate, DateTime eDate);
        bool ChangePassword(UserModel model);
        List<ReportDtoModel> GetDashboardSales(DateTime startDate, DateTime endDate, int userId);
        List<SegmentModel> GetClientInfoPrograms(DateTime startDate, DateTime endDate, string programName);
        /// <summary>
        /// Stores a status integer for the user; GetPopStatus reads that user's status back as a
        /// bool.
        /// </summary>
        bool UpdatePopStatus(int userId, int status);
        bool GetPopStatus(int userId);
        List<MetricModel> GetDisplayTrackingHistoryDailyList(DateTime sDate, DateTime eDate, int userId);
        List<ColModel> GetReportConfiguration(int userId);
    }
}
