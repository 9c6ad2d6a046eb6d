/*
 * Exposes stored-procedure function imports on the Entity Framework context as typed C# methods,
 * so callers can run report queries, lookups and inserts without building database commands
 * themselves. Every method follows one pattern: it wraps each argument in an ObjectParameter,
 * sending a typed NULL when the argument is null, then passes the function name and those
 * parameters to the ObjectContext that sits behind the DbContext. Methods declared to return int
 * give back the count that the non-generic ExecuteFunction reports. The generic ones return an
 * ObjectResult whose rows are materialized into the named result type. The methods share nothing
 * except the context and its connection, and they need no particular call order.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class RetargetingReportEntities : DbContext
    {
    	/// <summary>
    	/// Runs C4ClientPDBoardView_RS with a user id, an end date and a day count. Because the
    	/// non-generic ExecuteFunction is used, it returns only the integer count EF reports, and
    	/// any rows the procedure selects are not handed to the caller. The id is declared short,
    	/// unlike the int ids elsewhere in this class.
    	/// </summary>
    	public virtual int C4ClientPDBoardView_RS(Nullable<short> userId, Nullable<System.DateTime> enddate, Nullable<int> totaldays)
        {
            // A set value becomes a parameter carrying that value. A null becomes a parameter that
            // has only a CLR type and no value, so the provider still knows the parameter's type
            // and sends a database NULL. For example, userId = 7 yields a parameter whose value is
            // a short 7, while userId = null yields a short-typed parameter whose value is null.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            // The same null-to-typed-parameter rule applies to DateTime. A missing end date is
            // sent as NULL and is not replaced with DateTime.MinValue or today's date.
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            var totaldaysParameter = totaldays.HasValue ?
                new ObjectParameter("totaldays", totaldays) :
                new ObjectParameter("totaldays", typeof(int));
    
            // DbContext implements IObjectContextAdapter explicitly, so this cast is needed to
            // reach the underlying ObjectContext. The first argument is the function import name,
            // and each ObjectParameter name must match that import's parameter name in the model,
            // including its casing.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4ClientPDBoardView_RS", userIdParameter, enddateParameter, totaldaysParameter);
        }
    
        /// <summary>
        /// Sends a report date, a user id, a start/end row pair and publisher and placement ids to
        /// C4GetAllReferralURL and returns the count from the non-generic ExecuteFunction. Unlike
        /// C4GetReferralURL, it also passes PublisherId and PlacementId.
        /// </summary>
        public virtual int C4GetAllReferralURL(Nullable<System.DateTime> reportDate, Nullable<int> userId, Nullable<int> startRow, Nullable<int> endRow, Nullable<int> publisherId, Nullable<int> placementId)
        {
            // Parameter names here start with a capital letter, which differs from the lower-case
            // names used in the method above. Each name follows its own import definition, so it
            // should not be made consistent across methods.
            var reportDateParameter = reportDate.HasValue ?
                new ObjectParameter("ReportDate", reportDate) :
                new ObjectParameter("ReportDate", typeof(System.DateTime));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // StartRow and EndRow are passed through as given. Nothing here checks that both are
            // set, that they are positive or that StartRow is not greater than EndRow, so any such
            // rule is left to the procedure.
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            var publisherIdParameter = publisherId.HasValue ?
                new ObjectParameter("PublisherId", publisherId) :
                new ObjectParameter("PublisherId", typeof(int));
    
            var placementIdParameter = placementId.HasValue ?
                new ObjectParameter("PlacementId", placementId) :
                new ObjectParameter("PlacementId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4GetAllReferralURL", reportDateParameter, userIdParameter, startRowParameter, endRowParameter, publisherIdParameter, placementIdParameter);
        }
    
        /// <summary>
        /// Runs C4GetBiddingReport and returns its rows as C4GetBiddingReport_Result objects. The
        /// ObjectResult reads from the open command, so it can be enumerated only once and must be
        /// consumed while this context is still alive. Callers that need the rows twice should copy
        /// them into a list first.
        /// </summary>
        public virtual ObjectResult<C4GetBiddingReport_Result> C4GetBiddingReport(string clientId, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programCode, string regionCode, string networkCode)
        {
            // Strings use a null check instead of HasValue. An empty string is not null, so it is
            // sent as an empty string and not as NULL.
            var clientIdParameter = clientId != null ?
                new ObjectParameter("clientId", clientId) :
                new ObjectParameter("clientId", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            // In this method the code parameters are named ProgramCode, RegionCode and
            // NetworkCode, while the methods below use the lower-case programcode, regioncode and
            // networkcode. Each spelling must match its own function import.
            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));
    
            // The generic overload maps each returned row to C4GetBiddingReport_Result by column
            // name. A column the procedure renames or drops therefore breaks materialization when
            // the rows are read.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<C4GetBiddingReport_Result>("C4GetBiddingReport", clientIdParameter, startDateParameter, endDateParameter, programCodeParameter, regionCodeParameter, networkCodeParameter);
        }
    
        /// <summary>
        /// Calls C4GetBiddingReport_Old with a date range, three code strings and a row range, and
        /// returns only the integer count. Unlike C4GetBiddingReport, it takes no client id and
        /// yields no rows to the caller.
        /// </summary>
        public virtual int C4GetBiddingReport_Old(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programcode, string regioncode, string networkcode, Nullable<int> startRow, Nullable<int> endRow)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            // A null code string is sent as a string-typed NULL.
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            // Row bounds follow the same nullable-int pattern. With startRow = 1 and endRow =
            // null, the procedure receives 1 and NULL.
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("startRow", startRow) :
                new ObjectParameter("startRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("endRow", endRow) :
                new ObjectParameter("endRow", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4GetBiddingReport_Old", startDateParameter, endDateParameter, programcodeParameter, regioncodeParameter, networkcodeParameter, startRowParameter, endRowParameter);
        }
    
        /// <summary>
        /// Runs C4GetBiddingReportByUserId with a single string id and returns rows of
        /// C4GetBiddingReportByUserId_Result. Although the method name says user id, the parameter
        /// it sends is named clientId, and that name must match the import.
        /// </summary>
        public virtual ObjectResult<C4GetBiddingReportByUserId_Result> C4GetBiddingReportByUserId(string clientId)
        {
            // A null clientId is sent as NULL, so the procedure decides whether that means no
            // rows, all rows or an error.
            var clientIdParameter = clientId != null ?
                new ObjectParameter("clientId", clientId) :
                new ObjectParameter("clientId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<C4GetBiddingReportByUserId_Result>("C4GetBiddingReportByUserId", clientIdParameter);
        }

        /// <summary>
        /// Looks up bid details for a program/region/network code triple, a commission type id and
        /// a currency code, returning rows of C4GetClientBidDetails_Result. It takes the same five
        /// inputs as C4GetClientMasterDetails but calls a different procedure with a different
        /// result type.
        /// </summary>
        public virtual ObjectResult<C4GetClientBidDetails_Result> C4GetClientBidDetails(string programcode, string regioncode, string networkcode, Nullable<int> commTypeID, string curCode)
        {
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            // CommTypeID is the only value-type input here. It is checked with HasValue, while the
            // four strings are checked against null.
            var commTypeIDParameter = commTypeID.HasValue ?
                new ObjectParameter("CommTypeID", commTypeID) :
                new ObjectParameter("CommTypeID", typeof(int));
    
            // With curCode = null, the CurCode parameter goes out as a string-typed NULL.
            var curCodeParameter = curCode != null ?
                new ObjectParameter("CurCode", curCode) :
                new ObjectParameter("CurCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<C4GetClientBidDetails_Result>("C4GetClientBidDetails", programcodeParameter, regioncodeParameter, networkcodeParameter, commTypeIDParameter, curCodeParameter);
        }

        /// <summary>
        /// Calls C4GetClientDetails with a date range, three codes, a ctype value and a row range,
        /// and returns rows of C4GetClientDetails_Result. Its eight parameters are passed in the
        /// same order they are declared.
        /// </summary>
        public virtual ObjectResult<C4GetClientDetails_Result> C4GetClientDetails(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programcode, string regioncode, string networkcode, Nullable<int> ctype, Nullable<int> startRow, Nullable<int> endRow)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            // ctype is sent as int and is not checked against any allowed set here.
            var ctypeParameter = ctype.HasValue ?
                new ObjectParameter("ctype", ctype) :
                new ObjectParameter("ctype", typeof(int));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("startRow", startRow) :
                new ObjectParameter("startRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("endRow", endRow) :
                new ObjectParameter("endRow", typeof(int));
    
            // As with the other generic calls, the ObjectResult can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<C4GetClientDetails_Result>("C4GetClientDetails", startDateParameter, endDateParameter, programcodeParameter, regioncodeParameter, networkcodeParameter, ctypeParameter, startRowParameter, endRowParameter);
        }

        /// <summary>
        /// Returns C4GetClientId's single-column rows as nullable ints. The element type is
        /// Nullable&lt;int&gt;, so a NULL in that column comes back as null and does not throw. The
        /// result may hold zero, one or several rows, so a caller expecting one id has to pick it
        /// out, for example with FirstOrDefault.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> C4GetClientId(string programcode, string regioncode, string networkcode)
        {
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            // The scalar element type Nullable<int> tells EF to read the first column of each row
            // directly, with no entity or complex type involved.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("C4GetClientId", programcodeParameter, regioncodeParameter, networkcodeParameter);
        }

        /// <summary>
        /// Takes the same five inputs as C4GetClientBidDetails and, with the same parameter names,
        /// calls C4GetClientMasterDetails, mapping rows to C4GetClientMasterDetails_Result.
        /// </summary>
        public virtual ObjectResult<C4GetClientMasterDetails_Result> C4GetClientMasterDetails(string programcode, string regioncode, string networkcode, Nullable<int> commTypeID, string curCode)
        {
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            var commTypeIDParameter = commTypeID.HasValue ?
                new ObjectParameter("CommTypeID", commTypeID) :
                new ObjectParameter("CommTypeID", typeof(int));
    
            var curCodeParameter = curCode != null ?
                new ObjectParameter("CurCode", curCode) :
                new ObjectParameter("CurCode", typeof(string));
    
            // The parameter order matches C4GetClientBidDetails, so both methods send identical
            // inputs to different procedures.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<C4GetClientMasterDetails_Result>("C4GetClientMasterDetails", programcodeParameter, regioncodeParameter, networkcodeParameter, commTypeIDParameter, curCodeParameter);
        }
    
        /// <summary>
        /// Runs C4GetCPMDetails with a date range, three codes, a displayhour value, a ctype value
        /// and a row range, and returns only the integer count from the non-generic call. Any rows
        /// it selects are not read here.
        /// </summary>
        public virtual int C4GetCPMDetails(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programcode, string regioncode, string networkcode, Nullable<int> displayhour, Nullable<int> ctype, Nullable<int> startRow, Nullable<int> endRow)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            // displayhour is sent as given. No range such as 0–23 is enforced here, and null goes
            // out as NULL.
            var displayhourParameter = displayhour.HasValue ?
                new ObjectParameter("displayhour", displayhour) :
                new ObjectParameter("displayhour", typeof(int));
    
            var ctypeParameter = ctype.HasValue ?
                new ObjectParameter("ctype", ctype) :
                new ObjectParameter("ctype", typeof(int));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("startRow", startRow) :
                new ObjectParameter("startRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("endRow", endRow) :
                new ObjectParameter("endRow", typeof(int));
    
            // The nine parameters go out in their declared order, and all of them may be NULL.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4GetCPMDetails", startDateParameter, endDateParameter, programcodeParameter, regioncodeParameter, networkcodeParameter, displayhourParameter, ctypeParameter, startRowParameter, endRowParameter);
        }
    
        /// <summary>
        /// Has the same signature and builds the same nine parameters as C4GetCPMDetails, but
        /// targets the separate import C4GetCPMDetails_NEW. Changing one method does not change the
        /// other, so a change meant for both has to be made twice.
        /// </summary>
        public virtual int C4GetCPMDetails_NEW(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programcode, string regioncode, string networkcode, Nullable<int> displayhour, Nullable<int> ctype, Nullable<int> startRow, Nullable<int> endRow)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            var displayhourParameter = displayhour.HasValue ?
                new ObjectParameter("displayhour", displayhour) :
                new ObjectParameter("displayhour", typeof(int));
    
            var ctypeParameter = ctype.HasValue ?
                new ObjectParameter("ctype", ctype) :
                new ObjectParameter("ctype", typeof(int));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("startRow", startRow) :
                new ObjectParameter("startRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("endRow", endRow) :
                new ObjectParameter("endRow", typeof(int));
    
            // Only the function name differs from the call in C4GetCPMDetails.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4GetCPMDetails_NEW", startDateParameter, endDateParameter, programcodeParameter, regioncodeParameter, networkcodeParameter, displayhourParameter, ctypeParameter, startRowParameter, endRowParameter);
        }
    
        /// <summary>
        /// Calls C4GetReferralURL with a report date, a user id and a row range and returns the
        /// integer count. It is the shorter form of C4GetAllReferralURL, without publisher or
        /// placement filters.
        /// </summary>
        public virtual int C4GetReferralURL(Nullable<System.DateTime> reportDate, Nullable<int> userId, Nullable<int> startRow, Nullable<int> endRow)
        {
            var reportDateParameter = reportDate.HasValue ?
                new ObjectParameter("ReportDate", reportDate) :
                new ObjectParameter("ReportDate", typeof(System.DateTime));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            // Parameter names match those in C4GetAllReferralURL, so the two imports share their
            // first four parameter names.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4GetReferralURL", reportDateParameter, userIdParameter, startRowParameter, endRowParameter);
        }
    
        /// <summary>
        /// Builds the same four parameters as C4GetReferralURL but targets the import
        /// C4GetReferralURL_old.
        /// </summary>
        public virtual int C4GetReferralURL_old(Nullable<System.DateTime> reportDate, Nullable<int> userId, Nullable<int> startRow, Nullable<int> endRow)
        {
            var reportDateParameter = reportDate.HasValue ?
                new ObjectParameter("ReportDate", reportDate) :
                new ObjectParameter("ReportDate", typeof(System.DateTime));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            // Only the function name differs from the call in C4GetReferralURL.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4GetReferralURL_old", reportDateParameter, userIdParameter, startRowParameter, endRowParameter);
        }
    
        /// <summary>
        /// Sends an Id and a CType value to C4GetUpdateClientDetails and returns the integer count
        /// EF reports for the call. Despite the Get prefix, it returns no rows.
        /// </summary>
        public virtual int C4GetUpdateClientDetails(Nullable<int> id, Nullable<int> cType)
        {
            // A null id is sent as NULL and not rejected, so which rows are affected, if any,
            // depends entirely on the procedure.
            var idParameter = id.HasValue ?
                new ObjectParameter("Id", id) :
                new ObjectParameter("Id", typeof(int));
    
            var cTypeParameter = cType.HasValue ?
                new ObjectParameter("CType", cType) :
                new ObjectParameter("CType", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4GetUpdateClientDetails", idParameter, cTypeParameter);
        }

        /// <summary>
        /// Passes nine values to C4InsertClientBidData, including a decimal BidAmount, and returns
        /// the count from the non-generic call. Every argument is nullable and none is required
        /// here, so it is the procedure that enforces any required fields.
        /// </summary>
        public virtual int C4InsertClientBidData(Nullable<int> clientId, Nullable<int> commTypeID, string programCode, string regionCode, string networkCode, Nullable<decimal> bidAmount, string curCode, Nullable<int> impClick, Nullable<int> updatedUser)
        {
            var clientIdParameter = clientId.HasValue ?
                new ObjectParameter("ClientId", clientId) :
                new ObjectParameter("ClientId", typeof(int));
    
            var commTypeIDParameter = commTypeID.HasValue ?
                new ObjectParameter("CommTypeID", commTypeID) :
                new ObjectParameter("CommTypeID", typeof(int));
    
            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));
    
            // BidAmount is sent as a decimal. When null, it is sent as a decimal-typed NULL, which
            // is different from a bid of zero.
            var bidAmountParameter = bidAmount.HasValue ?
                new ObjectParameter("BidAmount", bidAmount) :
                new ObjectParameter("BidAmount", typeof(decimal));
    
            var curCodeParameter = curCode != null ?
                new ObjectParameter("CurCode", curCode) :
                new ObjectParameter("CurCode", typeof(string));
    
            var impClickParameter = impClick.HasValue ?
                new ObjectParameter("ImpClick", impClick) :
                new ObjectParameter("ImpClick", typeof(int));
    
            // UpdatedUser is an int here, whereas C4InsertPublisherPermissions takes its
            // CreatedUser as a string.
            var updatedUserParameter = updatedUser.HasValue ?
                new ObjectParameter("UpdatedUser", updatedUser) :
                new ObjectParameter("UpdatedUser", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4InsertClientBidData", clientIdParameter, commTypeIDParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, bidAmountParameter, curCodeParameter, impClickParameter, updatedUserParameter);
        }
    
        /// <summary>
        /// Calls C4InsertPublisherPermissions with fifteen values and returns the first column of
        /// each result row as a string. Callers typically read one message or key from that result,
        /// but the method itself returns whatever rows the procedure produces, including none.
        /// </summary>
        public virtual ObjectResult<string> C4InsertPublisherPermissions(Nullable<int> publisherId, string programCode, string regionCode, string networkCode, Nullable<int> pageType, Nullable<int> placementId, string defaultURL, Nullable<bool> status, string createdUser, Nullable<decimal> bidAmount, Nullable<bool> isLog, string piggyBack, string program, Nullable<int> typeId, Nullable<int> mediaTypeId)
        {
            var publisherIdParameter = publisherId.HasValue ?
                new ObjectParameter("PublisherId", publisherId) :
                new ObjectParameter("PublisherId", typeof(int));
    
            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));
    
            var pageTypeParameter = pageType.HasValue ?
                new ObjectParameter("PageType", pageType) :
                new ObjectParameter("PageType", typeof(int));
    
            var placementIdParameter = placementId.HasValue ?
                new ObjectParameter("PlacementId", placementId) :
                new ObjectParameter("PlacementId", typeof(int));
    
            var defaultURLParameter = defaultURL != null ?
                new ObjectParameter("DefaultURL", defaultURL) :
                new ObjectParameter("DefaultURL", typeof(string));
    
            // Status and isLog are nullable bools. A null sends a bool-typed NULL, which the
            // procedure sees as neither true nor false.
            var statusParameter = status.HasValue ?
                new ObjectParameter("Status", status) :
                new ObjectParameter("Status", typeof(bool));
    
            var createdUserParameter = createdUser != null ?
                new ObjectParameter("CreatedUser", createdUser) :
                new ObjectParameter("CreatedUser", typeof(string));
    
            var bidAmountParameter = bidAmount.HasValue ?
                new ObjectParameter("BidAmount", bidAmount) :
                new ObjectParameter("BidAmount", typeof(decimal));
    
            // This parameter is named isLog in lower camel case, unlike its Pascal-case
            // neighbours, and that spelling must match the import.
            var isLogParameter = isLog.HasValue ?
                new ObjectParameter("isLog", isLog) :
                new ObjectParameter("isLog", typeof(bool));
    
            var piggyBackParameter = piggyBack != null ?
                new ObjectParameter("PiggyBack", piggyBack) :
                new ObjectParameter("PiggyBack", typeof(string));
    
            var programParameter = program != null ?
                new ObjectParameter("Program", program) :
                new ObjectParameter("Program", typeof(string));
    
            // typeId is also lower camel case while MediaTypeId is Pascal case. Each name follows
            // its own entry in the function import.
            var typeIdParameter = typeId.HasValue ?
                new ObjectParameter("typeId", typeId) :
                new ObjectParameter("typeId", typeof(int));
    
            var mediaTypeIdParameter = mediaTypeId.HasValue ?
                new ObjectParameter("MediaTypeId", mediaTypeId) :
                new ObjectParameter("MediaTypeId", typeof(int));
    
            // The parameter array is built in the method's declared order. Because
            // ExecuteFunction<string> reads rows lazily, the procedure's returned rows are only
            // read once the ObjectResult is enumerated, and that must happen before the context is
            // disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("C4InsertPublisherPermissions", publisherIdParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, pageTypeParameter, placementIdParameter, defaultURLParameter, statusParameter, createdUserParameter, bidAmountParameter, isLogParameter, piggyBackParameter, programParameter, typeIdParameter, mediaTypeIdParameter);
        }
    }
}
