/*
 * Exposes database functions imported into the Entity Framework model as typed methods on the
 * RetargetingReportEntities context. Each method turns its arguments into one ObjectParameter
 * apiece, then passes them with the import's name to ObjectContext.ExecuteFunction, which runs the
 * call on this context's connection. A null argument still yields a parameter, typed but holding
 * no value, so the database receives an explicit null instead of a missing argument. Methods that
 * return int get back the row count from the plain ExecuteFunction overload, while methods
 * returning ObjectResult<T> materialize each returned row as T. Every method is public and
 * virtual, so a derived context can override any single call.
 */
namespace Partner.GarreLia.Entity {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public partial class RetargetingReportEntities : DbContext {

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int f_BK_RtgTran_Inventory_Get_TestTormeza(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programCode, string regionCode, string networkCode, Nullable<short> userId, Nullable<int> grouping)
        {
            // A present value is carried in the parameter. For null, the two-argument form with
            // typeof(System.DateTime) creates a parameter whose Value is null but whose type is
            // still known. For example, startDate = null yields a parameter named startDate of
            // DateTime type with no value, and the function receives NULL.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // endDate follows the same rule. Nothing here compares it with startDate, so a
            // reversed range is passed on unchanged.
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            // Reference-type arguments are tested with != null rather than HasValue. Only null
            // takes the typed-null branch, and any other string is sent as its value.
            var programCodeParameter = programCode != null ?
                new ObjectParameter("programCode", programCode) :
                new ObjectParameter("programCode", typeof(string));
    
            // regionCode is handled like programCode: null becomes a typed string null, and
            // anything else is passed through as is.
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("regionCode", regionCode) :
                new ObjectParameter("regionCode", typeof(string));
    
            // networkCode completes the three string filters shared by most methods in this
            // context, with the same null rule.
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("networkCode", networkCode) :
                new ObjectParameter("networkCode", typeof(string));
    
            // userId is a short here, so callers are limited to the Int16 range of -32768 to
            // 32767. The null branch types the parameter as short to keep the same type either
            // way.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            // grouping is an int. A null grouping is still sent as a typed int parameter rather
            // than dropped, so the argument count stays at seven.
            var groupingParameter = grouping.HasValue ?
                new ObjectParameter("grouping", grouping) :
                new ObjectParameter("grouping", typeof(int));
    
            // DbContext implements IObjectContextAdapter explicitly, so this cast is how the
            // underlying ObjectContext is reached. The non-generic overload returns an int holding
            // the number of rows affected, not any rows the function might produce.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("f_BK_RtgTran_Inventory_Get_TestTormeza", startDateParameter, endDateParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, userIdParameter, groupingParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int f_BK_RtgTran_Inventory_Get_TestTormeza1(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programCode, string regionCode, string networkCode, Nullable<short> userId, Nullable<int> grouping)
        {
            // This builds the same seven parameters as f_BK_RtgTran_Inventory_Get_TestTormeza,
            // with the same null handling. Only the imported function name passed below differs.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            // endDate carries no check against startDate here either.
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            var programCodeParameter = programCode != null ?
                new ObjectParameter("programCode", programCode) :
                new ObjectParameter("programCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("regionCode", regionCode) :
                new ObjectParameter("regionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("networkCode", networkCode) :
                new ObjectParameter("networkCode", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            var groupingParameter = grouping.HasValue ?
                new ObjectParameter("grouping", grouping) :
                new ObjectParameter("grouping", typeof(int));
    
            // The import name passed here is the only link between this method and its database
            // function. Renaming the import in the model without changing this string breaks only
            // this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("f_BK_RtgTran_Inventory_Get_TestTormeza1", startDateParameter, endDateParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, userIdParameter, groupingParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int f_bk_RtgTran_Sales_Get(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programCode, string regionCode, string networkCode, Nullable<short> userId)
        {
            // Takes the same six filters as the inventory methods but has no grouping argument.
            // Null dates become typed DateTime nulls.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            var programCodeParameter = programCode != null ?
                new ObjectParameter("programCode", programCode) :
                new ObjectParameter("programCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("regionCode", regionCode) :
                new ObjectParameter("regionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("networkCode", networkCode) :
                new ObjectParameter("networkCode", typeof(string));
    
            // userId is again a short, limiting callers to the Int16 range.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            // Returns the affected-row count from the non-generic ExecuteFunction, not a result
            // set.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("f_bk_RtgTran_Sales_Get", startDateParameter, endDateParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, userIdParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int f_bk_RtgTran_Sales_Get1(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programCode, string regionCode, string networkCode, Nullable<short> userId)
        {
            // Builds parameters exactly as f_bk_RtgTran_Sales_Get does; only the import name at
            // the return differs. Editing one method's parameter list does not change the other.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("startDate", startDate) :
                new ObjectParameter("startDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("endDate", endDate) :
                new ObjectParameter("endDate", typeof(System.DateTime));
    
            var programCodeParameter = programCode != null ?
                new ObjectParameter("programCode", programCode) :
                new ObjectParameter("programCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("regionCode", regionCode) :
                new ObjectParameter("regionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("networkCode", networkCode) :
                new ObjectParameter("networkCode", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            // Six parameters go to the f_bk_RtgTran_Sales_Get1 import, and the int result is
            // passed straight back to the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("f_bk_RtgTran_Sales_Get1", startDateParameter, endDateParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, userIdParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<f_BK_Stat_ClickSubIdReportByDate_Result> f_BK_Stat_ClickSubIdReportByDate(Nullable<System.DateTime> startDate)
        {
            // The parameter here is named StartDate, capitalized, unlike the startDate of the
            // RtgTran methods. Each name string belongs to its own import, and none is shared
            // between methods.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            // The generic overload maps each returned row to
            // f_BK_Stat_ClickSubIdReportByDate_Result. An ObjectResult can be enumerated only once
            // and a second pass throws, so a caller that needs the rows twice should copy them
            // first, for example with ToList().
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<f_BK_Stat_ClickSubIdReportByDate_Result>("f_BK_Stat_ClickSubIdReportByDate", startDateParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<f_BK_Stat_PublisherSubIdReportByDate_Result> f_BK_Stat_PublisherSubIdReportByDate(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            // StartDate and EndDate use capitalized names, matching the other Stat method rather
            // than the RtgTran ones.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            // No ordering check between StartDate and EndDate is done before the call.
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // Rows are materialized as f_BK_Stat_PublisherSubIdReportByDate_Result. Like every
            // ObjectResult, the result supports a single enumeration.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<f_BK_Stat_PublisherSubIdReportByDate_Result>("f_BK_Stat_PublisherSubIdReportByDate", startDateParameter, endDateParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int ActivateDeactivatePublisher(Nullable<int> pubId, Nullable<bool> active)
        {
            // PubId is an int. Null is sent as a typed int null rather than as zero.
            var pubIdParameter = pubId.HasValue ?
                new ObjectParameter("PubId", pubId) :
                new ObjectParameter("PubId", typeof(int));
    
            // A null active is sent as a typed bool null, so the function receives neither true
            // nor false. Only a caller passing a value sets one of those two states.
            var activeParameter = active.HasValue ?
                new ObjectParameter("Active", active) :
                new ObjectParameter("Active", typeof(bool));
    
            // Returns the affected-row count. A caller cannot tell from this value alone which of
            // the two states was applied.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ActivateDeactivatePublisher", pubIdParameter, activeParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int API_TrackingHistoryLive_DailyReport(Nullable<System.DateTime> enddate, Nullable<int> totaldays, string programcode, string programName, string regioncode, string networkcode, Nullable<int> startRow, Nullable<int> endRow, string sorting)
        {
            // enddate and totaldays are sent separately as given. This method derives no start
            // date from them.
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            // totaldays is an int and is passed without a range check; zero or a negative count
            // reaches the function unchanged.
            var totaldaysParameter = totaldays.HasValue ?
                new ObjectParameter("totaldays", totaldays) :
                new ObjectParameter("totaldays", typeof(int));
    
            // The parameter name programcode is all lowercase here, while other methods use
            // programCode. The string literal, not the C# argument name, is what names the
            // parameter.
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            // The C# argument is programName, but the parameter is named ProgramName. As with
            // every argument here, null becomes a typed string null.
            var programNameParameter = programName != null ?
                new ObjectParameter("ProgramName", programName) :
                new ObjectParameter("ProgramName", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            // startRow and endRow are passed as given. Nothing here checks that startRow is not
            // greater than endRow, or that either is positive.
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("startRow", startRow) :
                new ObjectParameter("startRow", typeof(int));
    
            // A null endRow is sent as a typed int null, independently of whether startRow has a
            // value.
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("endRow", endRow) :
                new ObjectParameter("endRow", typeof(int));
    
            // sorting is passed as a parameter value, not concatenated into command text by this
            // method. Null becomes a typed string null.
            var sortingParameter = sorting != null ?
                new ObjectParameter("Sorting", sorting) :
                new ObjectParameter("Sorting", typeof(string));
    
            // Nine parameters are passed, and the int result is the affected-row count rather than
            // report rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("API_TrackingHistoryLive_DailyReport", enddateParameter, totaldaysParameter, programcodeParameter, programNameParameter, regioncodeParameter, networkcodeParameter, startRowParameter, endRowParameter, sortingParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int API_TrackingHistoryLive_DailyReport1(Nullable<System.DateTime> enddate, Nullable<int> totaldays, string programcode, string programName, string regioncode, string networkcode, Nullable<int> startRow, Nullable<int> endRow, string sorting)
        {
            // Builds the same nine parameters as API_TrackingHistoryLive_DailyReport with the same
            // names and null handling. Only the import name at the return differs.
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            var totaldaysParameter = totaldays.HasValue ?
                new ObjectParameter("totaldays", totaldays) :
                new ObjectParameter("totaldays", typeof(int));
    
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var programNameParameter = programName != null ?
                new ObjectParameter("ProgramName", programName) :
                new ObjectParameter("ProgramName", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("startRow", startRow) :
                new ObjectParameter("startRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("endRow", endRow) :
                new ObjectParameter("endRow", typeof(int));
    
            var sortingParameter = sorting != null ?
                new ObjectParameter("Sorting", sorting) :
                new ObjectParameter("Sorting", typeof(string));
    
            // Calls the API_TrackingHistoryLive_DailyReport1 import. Its int result comes from the
            // same non-generic overload.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("API_TrackingHistoryLive_DailyReport1", enddateParameter, totaldaysParameter, programcodeParameter, programNameParameter, regioncodeParameter, networkcodeParameter, startRowParameter, endRowParameter, sortingParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<Audience_Result> Audience()
        {
            // Takes no arguments, so no ObjectParameter is built. Each row returned by the import
            // is mapped to Audience_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Audience_Result>("Audience");
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int Audience_DailyTotal_Report(Nullable<int> clientId)
        {
            // ClientId is an int. A null client is sent as a typed int null, and what the function
            // does with it is up to the function.
            var clientIdParameter = clientId.HasValue ?
                new ObjectParameter("ClientId", clientId) :
                new ObjectParameter("ClientId", typeof(int));
    
            // Returns the affected-row count for the Audience_DailyTotal_Report import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Audience_DailyTotal_Report", clientIdParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int Audience_DailyTotal_Report_Client(Nullable<int> clientId)
        {
            // Takes the same single ClientId parameter as Audience_DailyTotal_Report, built the
            // same way, but targets a different import.
            var clientIdParameter = clientId.HasValue ?
                new ObjectParameter("ClientId", clientId) :
                new ObjectParameter("ClientId", typeof(int));
    
            // The int result comes from the non-generic ExecuteFunction overload.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Audience_DailyTotal_Report_Client", clientIdParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int Audience_DailyTotal_Report_Client_WithSearch(string programCode, string regionCode, string networkCode)
        {
            // All three filters are optional strings. Any combination of nulls produces three
            // typed string parameters, so the argument count is always three.
            var programCodeParameter = programCode != null ?
                new ObjectParameter("programCode", programCode) :
                new ObjectParameter("programCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("regionCode", regionCode) :
                new ObjectParameter("regionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("networkCode", networkCode) :
                new ObjectParameter("networkCode", typeof(string));
    
            // Passes the three filter parameters to Audience_DailyTotal_Report_Client_WithSearch
            // and returns its row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Audience_DailyTotal_Report_Client_WithSearch", programCodeParameter, regionCodeParameter, networkCodeParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int Audience_DailyTotal_Report_Client_WithSearch1(string programCode, string regionCode, string networkCode)
        {
            // Parameter building is identical to Audience_DailyTotal_Report_Client_WithSearch;
            // only the import name passed at the return differs.
            var programCodeParameter = programCode != null ?
                new ObjectParameter("programCode", programCode) :
                new ObjectParameter("programCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("regionCode", regionCode) :
                new ObjectParameter("regionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("networkCode", networkCode) :
                new ObjectParameter("networkCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Audience_DailyTotal_Report_Client_WithSearch1", programCodeParameter, regionCodeParameter, networkCodeParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int Audience_DailyTotal_Report_Client_WithSearch2(string programCode, string regionCode, string networkCode)
        {
            // Identical parameters again, this time sent to the WithSearch2 import named at the
            // return.
            var programCodeParameter = programCode != null ?
                new ObjectParameter("programCode", programCode) :
                new ObjectParameter("programCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("regionCode", regionCode) :
                new ObjectParameter("regionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("networkCode", networkCode) :
                new ObjectParameter("networkCode", typeof(string));
    
            // Changing this import name affects only this method, not the other two WithSearch
            // variants.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Audience_DailyTotal_Report_Client_WithSearch2", programCodeParameter, regionCodeParameter, networkCodeParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int AudienceReport_DailyTotal_Client(Nullable<int> clientId)
        {
            // Builds a single typed ClientId parameter, the same shape as
            // Audience_DailyTotal_Report_Client, for a separately named import.
            var clientIdParameter = clientId.HasValue ?
                new ObjectParameter("ClientId", clientId) :
                new ObjectParameter("ClientId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AudienceReport_DailyTotal_Client", clientIdParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<AudienceSearch_Result> AudienceSearch(string programName)
        {
            // ProgramName is capitalized in the parameter string while the argument is
            // programName. Null is sent as a typed string null.
            var programNameParameter = programName != null ?
                new ObjectParameter("ProgramName", programName) :
                new ObjectParameter("ProgramName", typeof(string));
    
            // Rows are mapped to AudienceSearch_Result and can be enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<AudienceSearch_Result>("AudienceSearch", programNameParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<BannerGenerateXml_Result> BannerGenerateXml()
        {
            // Takes no parameters and returns rows mapped to BannerGenerateXml_Result. Reading
            // those rows is left to the caller's single enumeration.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<BannerGenerateXml_Result>("BannerGenerateXml");
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int BidActivation_Update(Nullable<int> bidDetId, Nullable<int> task, Nullable<int> userId)
        {
            // All three arguments are int. UserId here is an int, unlike the short userId of the
            // report methods, so larger identifiers fit.
            var bidDetIdParameter = bidDetId.HasValue ?
                new ObjectParameter("BidDetId", bidDetId) :
                new ObjectParameter("BidDetId", typeof(int));
    
            // Task is passed as a bare int. Its meaning is defined by the database function, not
            // by this method.
            var taskParameter = task.HasValue ?
                new ObjectParameter("Task", task) :
                new ObjectParameter("Task", typeof(int));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            // Returns the affected-row count from BidActivation_Update.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("BidActivation_Update", bidDetIdParameter, taskParameter, userIdParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int BidApproval_Update(Nullable<int> bidId, Nullable<int> publisherId, Nullable<int> permissionId, Nullable<decimal> bidAmount, Nullable<int> approvedUser)
        {
            // BidId, PublisherId, PermissionId and ApprovedUser are ints. Each null becomes a
            // typed int null.
            var bidIdParameter = bidId.HasValue ?
                new ObjectParameter("BidId", bidId) :
                new ObjectParameter("BidId", typeof(int));
    
            var publisherIdParameter = publisherId.HasValue ?
                new ObjectParameter("PublisherId", publisherId) :
                new ObjectParameter("PublisherId", typeof(int));
    
            var permissionIdParameter = permissionId.HasValue ?
                new ObjectParameter("PermissionId", permissionId) :
                new ObjectParameter("PermissionId", typeof(int));
    
            // BidAmount is a decimal, so amounts keep exact decimal digits rather than binary
            // floating-point rounding. A null amount is sent as a typed decimal null.
            var bidAmountParameter = bidAmount.HasValue ?
                new ObjectParameter("BidAmount", bidAmount) :
                new ObjectParameter("BidAmount", typeof(decimal));
    
            var approvedUserParameter = approvedUser.HasValue ?
                new ObjectParameter("ApprovedUser", approvedUser) :
                new ObjectParameter("ApprovedUser", typeof(int));
    
            // Five parameters are passed, and the int result is the affected-row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("BidApproval_Update", bidIdParameter, publisherIdParameter, permissionIdParameter, bidAmountParameter, approvedUserParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<string> BiddetailSave(Nullable<int> publisherId, Nullable<int> permissionId, Nullable<decimal> bidAmount, Nullable<int> bannerSize, Nullable<int> bidId)
        {
            // Takes the same ids and BidAmount as BidApproval_Update, plus BannerSize, with BidId
            // placed last.
            var publisherIdParameter = publisherId.HasValue ?
                new ObjectParameter("PublisherId", publisherId) :
                new ObjectParameter("PublisherId", typeof(int));
    
            var permissionIdParameter = permissionId.HasValue ?
                new ObjectParameter("PermissionId", permissionId) :
                new ObjectParameter("PermissionId", typeof(int));
    
            var bidAmountParameter = bidAmount.HasValue ?
                new ObjectParameter("BidAmount", bidAmount) :
                new ObjectParameter("BidAmount", typeof(decimal));
    
            var bannerSizeParameter = bannerSize.HasValue ?
                new ObjectParameter("BannerSize", bannerSize) :
                new ObjectParameter("BannerSize", typeof(int));
    
            var bidIdParameter = bidId.HasValue ?
                new ObjectParameter("BidId", bidId) :
                new ObjectParameter("BidId", typeof(int));
    
            // The element type string means each row the function returns is read as a single
            // string value. The ObjectResult supports one enumeration only.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("BiddetailSave", publisherIdParameter, permissionIdParameter, bidAmountParameter, bannerSizeParameter, bidIdParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<string> BiddetailSave_New(Nullable<int> commType, Nullable<int> @fixed, Nullable<int> publisherId, Nullable<int> permissionId, Nullable<decimal> bidAmount, Nullable<int> bannerSize, Nullable<int> bidId)
        {
            // CommType is an int. Null is sent as a typed int null.
            var commTypeParameter = commType.HasValue ?
                new ObjectParameter("CommType", commType) :
                new ObjectParameter("CommType", typeof(int));
    
            // @fixed escapes the C# keyword fixed so it can serve as an argument name, while the
            // database parameter itself is named Fixed.
            var fixedParameter = @fixed.HasValue ?
                new ObjectParameter("Fixed", @fixed) :
                new ObjectParameter("Fixed", typeof(int));
    
            var publisherIdParameter = publisherId.HasValue ?
                new ObjectParameter("PublisherId", publisherId) :
                new ObjectParameter("PublisherId", typeof(int));
    
            var permissionIdParameter = permissionId.HasValue ?
                new ObjectParameter("PermissionId", permissionId) :
                new ObjectParameter("PermissionId", typeof(int));
    
            // BidAmount stays a decimal here as in BiddetailSave.
            var bidAmountParameter = bidAmount.HasValue ?
                new ObjectParameter("BidAmount", bidAmount) :
                new ObjectParameter("BidAmount", typeof(decimal));
    
            var bannerSizeParameter = bannerSize.HasValue ?
                new ObjectParameter("BannerSize", bannerSize) :
                new ObjectParameter("BannerSize", typeof(int));
    
            var bidIdParameter = bidId.HasValue ?
                new ObjectParameter("BidId", bidId) :
                new ObjectParameter("BidId", typeof(int));
    
            // Passes the five BiddetailSave parameters in the same relative order, with CommType
            // and Fixed added in front. Each row comes back as a single string.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("BiddetailSave_New", commTypeParameter, fixedParameter, publisherIdParameter, permissionIdParameter, bidAmountParameter, bannerSizeParameter, bidIdParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual ObjectResult<C4Client_GetCommissionType_Result> C4Client_GetCommissionType()
        {
            // Takes no parameters. Each returned row maps to C4Client_GetCommissionType_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<C4Client_GetCommissionType_Result>("C4Client_GetCommissionType");
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int C4ClientDashBoardView(Nullable<System.DateTime> enddate, Nullable<int> totaldays, string programcode, string regioncode, string networkcode, Nullable<int> startRow, Nullable<int> endRow, Nullable<short> userId)
        {
            // Combines the enddate/totaldays window, the three string filters and the
            // startRow/endRow pair, all typed and nullable.
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            var totaldaysParameter = totaldays.HasValue ?
                new ObjectParameter("totaldays", totaldays) :
                new ObjectParameter("totaldays", typeof(int));
    
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("startRow", startRow) :
                new ObjectParameter("startRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("endRow", endRow) :
                new ObjectParameter("endRow", typeof(int));
    
            // userId is a short here, unlike the int UserId of the bid methods, so values outside
            // -32768 to 32767 cannot be passed.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            // Eight parameters are passed, and the int result is the affected-row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4ClientDashBoardView", enddateParameter, totaldaysParameter, programcodeParameter, regioncodeParameter, networkcodeParameter, startRowParameter, endRowParameter, userIdParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public virtual int C4ClientPDBoardView(Nullable<short> userId, Nullable<System.DateTime> enddate, Nullable<int> totaldays)
        {
            // userId comes first here, ahead of the date window, unlike C4ClientDashBoardView,
            // where it is last.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            // totaldays is passed without a range check. A null value is sent as a typed int null.
            var totaldaysParameter = totaldays.HasValue ?
                new ObjectParameter("totaldays", totaldays) :
                new ObjectParameter("totaldays", typeof(int));
    
            // Returns the affected-row count for C4ClientPDBoardView, like every other
            // int-returning method in this context.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4ClientPDBoardView", userIdParameter, enddateParameter, totaldaysParameter);
        }
    }
}
