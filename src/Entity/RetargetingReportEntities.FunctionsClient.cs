/*
 * Exposes named store functions as typed C# methods on an Entity Framework 6 DbContext, so callers
 * can run them without writing SQL or building commands. Each method follows the same path: wrap
 * each argument in an ObjectParameter, reach the underlying ObjectContext through
 * IObjectContextAdapter, and call ExecuteFunction with the function-import name and the parameters
 * in declaration order. Methods come in two shapes: those returning int give only the affected-row
 * count, and those returning ObjectResult<T> stream materialized rows. Every call shares the
 * context's connection, and no method depends on another having run first.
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
        /// Runs the twelve-argument function import and returns only the affected-row count; any
        /// rows it selects are not read back. Every argument is optional at the C# level, because a
        /// null becomes a typed parameter with no value rather than being omitted.
        /// </summary>
        public virtual int C4Transaction_Sales_ByDate_Prosp(Nullable<System.DateTime> startdate, Nullable<System.DateTime> enddate, string programcode, string regioncode, string networkcode, string subId, string ip, string orderId, Nullable<int> startRow, Nullable<int> endRow, Nullable<int> userid, Nullable<int> rtype)
        {
            // A null DateTime? still produces a parameter, typed as DateTime, so the function
            // always receives all twelve arguments. For example, startdate = null yields
            // ObjectParameter("startdate", typeof(DateTime)) with a null Value, which reaches the
            // database as NULL.
            var startdateParameter = startdate.HasValue ?
                new ObjectParameter("startdate", startdate) :
                new ObjectParameter("startdate", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            var subIdParameter = subId != null ?
                new ObjectParameter("subId", subId) :
                new ObjectParameter("subId", typeof(string));
    
            var ipParameter = ip != null ?
                new ObjectParameter("ip", ip) :
                new ObjectParameter("ip", typeof(string));
    
            var orderIdParameter = orderId != null ?
                new ObjectParameter("orderId", orderId) :
                new ObjectParameter("orderId", typeof(string));
    
            // The parameter names here are "StartRow", "EndRow", "Userid" and "Rtype", not the
            // camel-case argument names. The string passed to ObjectParameter must match the
            // function import's parameter name, so renaming the C# argument is harmless but
            // changing these literals is not.
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            // The userid argument is an int here. ChangePasswordUsers and the *_ByUser methods
            // below take a short userId instead, so the same id may need a cast depending on which
            // method is called.
            var useridParameter = userid.HasValue ?
                new ObjectParameter("Userid", userid) :
                new ObjectParameter("Userid", typeof(int));
    
            var rtypeParameter = rtype.HasValue ?
                new ObjectParameter("Rtype", rtype) :
                new ObjectParameter("Rtype", typeof(int));
    
            // ExecuteFunction without a type argument runs the function as a non-query and returns
            // the count the provider reports. The parameters are passed in the same order as the
            // function import declares them.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4Transaction_Sales_ByDate_Prosp", startdateParameter, enddateParameter, programcodeParameter, regioncodeParameter, networkcodeParameter, subIdParameter, ipParameter, orderIdParameter, startRowParameter, endRowParameter, useridParameter, rtypeParameter);
        }
    
        /// <summary>
        /// Takes the same twelve arguments as C4Transaction_Sales_ByDate_Prosp and builds identical
        /// parameters, but targets the ViewSales function import. Any change to one argument list
        /// has to be mirrored here to keep the two callable the same way.
        /// </summary>
        public virtual int C4Transaction_ViewSales_ByDate_Prosp(Nullable<System.DateTime> startdate, Nullable<System.DateTime> enddate, string programcode, string regioncode, string networkcode, string subId, string ip, string orderId, Nullable<int> startRow, Nullable<int> endRow, Nullable<int> userid, Nullable<int> rtype)
        {
            var startdateParameter = startdate.HasValue ?
                new ObjectParameter("startdate", startdate) :
                new ObjectParameter("startdate", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));
    
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            var subIdParameter = subId != null ?
                new ObjectParameter("subId", subId) :
                new ObjectParameter("subId", typeof(string));
    
            var ipParameter = ip != null ?
                new ObjectParameter("ip", ip) :
                new ObjectParameter("ip", typeof(string));
    
            var orderIdParameter = orderId != null ?
                new ObjectParameter("orderId", orderId) :
                new ObjectParameter("orderId", typeof(string));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            var useridParameter = userid.HasValue ?
                new ObjectParameter("Userid", userid) :
                new ObjectParameter("Userid", typeof(int));
    
            var rtypeParameter = rtype.HasValue ?
                new ObjectParameter("Rtype", rtype) :
                new ObjectParameter("Rtype", typeof(int));
    
            // Only the function-import name differs from the call in
            // C4Transaction_Sales_ByDate_Prosp. As there, the return value is the affected-row
            // count, not data.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("C4Transaction_ViewSales_ByDate_Prosp", startdateParameter, enddateParameter, programcodeParameter, regioncodeParameter, networkcodeParameter, subIdParameter, ipParameter, orderIdParameter, startRowParameter, endRowParameter, useridParameter, rtypeParameter);
        }
    
        /// <summary>
        /// Sends a user id and a password string to the ChangePasswordUsers function import and
        /// returns the affected-row count. The password is placed in the parameter exactly as
        /// received.
        /// </summary>
        public virtual int ChangePasswordUsers(Nullable<short> userId, string password)
        {
            // userId is a short?, so ids above 32767 cannot be passed without overflowing at the
            // caller's cast. A value of 7 becomes a parameter of type short with Value 7.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            // A null password still produces a string-typed parameter with no value, so the
            // function receives NULL rather than failing for a missing argument.
            var passwordParameter = password != null ?
                new ObjectParameter("password", password) :
                new ObjectParameter("password", typeof(string));
    
            // The returned int is the affected-row count the provider reports for the function.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ChangePasswordUsers", userIdParameter, passwordParameter);
        }
    
        /// <summary>
        /// This function takes no arguments, so no parameters are built and the name alone is
        /// passed to ExecuteFunction.
        /// </summary>
        public virtual int Checklist_Insert()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Checklist_Insert");
        }
    
        /// <summary>
        /// Same as Checklist_Insert but scoped by a client id. A null clientId sends an int-typed
        /// NULL parameter named "ClientId".
        /// </summary>
        public virtual int Checklist_Insert_ByClientId(Nullable<int> clientId)
        {
            var clientIdParameter = clientId.HasValue ?
                new ObjectParameter("ClientId", clientId) :
                new ObjectParameter("ClientId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Checklist_Insert_ByClientId", clientIdParameter);
        }
    
        public virtual int Checklist_Insert_Static()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Checklist_Insert_Static");
        }
    
        /// <summary>
        /// The generic ExecuteFunction&lt;T&gt; maps each returned row onto
        /// CheckPublisherRequest_Result by column name. The returned ObjectResult can be enumerated
        /// only once and must be read while this context is still alive.
        /// </summary>
        public virtual ObjectResult<CheckPublisherRequest_Result> CheckPublisherRequest()
        {
            // With no parameters, the whole result set comes from the function as-is, with no
            // filtering applied in C#.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CheckPublisherRequest_Result>("CheckPublisherRequest");
        }
    
        public virtual int CheckTableData()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CheckTableData");
        }
    
        /// <summary>
        /// Returns a page of click-detail rows for a program, region and network on one click date.
        /// StartRow and EndRow are forwarded unchanged, so how the page bounds are applied is left
        /// entirely to the function.
        /// </summary>
        public virtual ObjectResult<ClickDetails_Get_Result> ClickDetails_Get(string programCode, string regionCode, string networkCode, Nullable<System.DateTime> clickDate, Nullable<int> startRow, Nullable<int> endRow)
        {
            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));
    
            // A null clickDate becomes a DateTime-typed parameter with no value, so the function
            // sees NULL for ClickDate rather than a default date.
            var clickDateParameter = clickDate.HasValue ?
                new ObjectParameter("ClickDate", clickDate) :
                new ObjectParameter("ClickDate", typeof(System.DateTime));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            // Rows are read lazily as the ObjectResult is enumerated. Calling ToList() or a
            // similar method copies them out before the context is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClickDetails_Get_Result>("ClickDetails_Get", programCodeParameter, regionCodeParameter, networkCodeParameter, clickDateParameter, startRowParameter, endRowParameter);
        }
    
        /// <summary>
        /// Has the same arguments and parameter construction as ClickDetails_Get, but it calls a
        /// different function import and materializes rows into ClickDetails_Get_testsubid_Result
        /// instead.
        /// </summary>
        public virtual ObjectResult<ClickDetails_Get_testsubid_Result> ClickDetails_Get_testsubid(string programCode, string regionCode, string networkCode, Nullable<System.DateTime> clickDate, Nullable<int> startRow, Nullable<int> endRow)
        {
            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));
    
            var clickDateParameter = clickDate.HasValue ?
                new ObjectParameter("ClickDate", clickDate) :
                new ObjectParameter("ClickDate", typeof(System.DateTime));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClickDetails_Get_testsubid_Result>("ClickDetails_Get_testsubid", programCodeParameter, regionCodeParameter, networkCodeParameter, clickDateParameter, startRowParameter, endRowParameter);
        }
    
        /// <summary>
        /// Looks up client rows for a user, narrowed by program, region and network codes. Each
        /// code may be null, which is sent as a string-typed NULL.
        /// </summary>
        public virtual ObjectResult<Client_ByUserID_Result> Client_ByUserID(Nullable<int> userId, string programCode, string regionCode, string networkCode)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_ByUserID_Result>("Client_ByUserID", userIdParameter, programCodeParameter, regionCodeParameter, networkCodeParameter);
        }
    
        /// <summary>
        /// Returns only the affected-row count. Any commission-type rows the function might select
        /// are not surfaced through this signature.
        /// </summary>
        public virtual int Client_Get_CommissionType_ByUser(string programcode, string regioncode, Nullable<short> userId)
        {
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            // As with the other *_ByUser methods in this file, userId is a short? here even though
            // Client_ByUserID takes an int?.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Client_Get_CommissionType_ByUser", programcodeParameter, regioncodeParameter, userIdParameter);
        }
    
        /// <summary>
        /// Fetches banner-master rows filtered by program, region and network codes. All three are
        /// wrapped with lower-case parameter names that must match the function import.
        /// </summary>
        public virtual ObjectResult<Client_GetBannerMaster_Result> Client_GetBannerMaster(string programcode, string regioncode, string networkcode)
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetBannerMaster_Result>("Client_GetBannerMaster", programcodeParameter, regioncodeParameter, networkcodeParameter);
        }
    
        /// <summary>
        /// Has no filters; every row the function returns is materialized as
        /// Client_GetCommissionMaster_Result when enumerated.
        /// </summary>
        public virtual ObjectResult<Client_GetCommissionMaster_Result> Client_GetCommissionMaster()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetCommissionMaster_Result>("Client_GetCommissionMaster");
        }
    
        /// <summary>
        /// Takes one region code. A null code still produces a string-typed parameter, so the call
        /// shape never changes.
        /// </summary>
        public virtual ObjectResult<Client_GetLanguageMaster_Result> Client_GetLanguageMaster(string regioncode)
        {
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetLanguageMaster_Result>("Client_GetLanguageMaster", regioncodeParameter);
        }
    
        /// <summary>
        /// Returns network rows for a program and region pair. Client_GetNetwork_ByUser below takes
        /// the same codes plus a user id but returns only a row count.
        /// </summary>
        public virtual ObjectResult<Client_GetNetwork_Result> Client_GetNetwork(string programcode, string regioncode)
        {
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetNetwork_Result>("Client_GetNetwork", programcodeParameter, regioncodeParameter);
        }
    
        /// <summary>
        /// Sends programcode, regioncode and a short userId, and returns the affected-row count
        /// rather than network rows.
        /// </summary>
        public virtual int Client_GetNetwork_ByUser(string programcode, string regioncode, Nullable<short> userId)
        {
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Client_GetNetwork_ByUser", programcodeParameter, regioncodeParameter, userIdParameter);
        }
    
        /// <summary>
        /// Returns program rows for a region and network. Its parameters mirror Client_GetNetwork
        /// with program swapped for network.
        /// </summary>
        public virtual ObjectResult<Client_GetProgram_Result> Client_GetProgram(string regioncode, string networkcode)
        {
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetProgram_Result>("Client_GetProgram", regioncodeParameter, networkcodeParameter);
        }
    
        /// <summary>
        /// Same inputs as Client_GetProgram plus a short userId, and it returns an int count rather
        /// than rows.
        /// </summary>
        public virtual int Client_GetProgram_ByUser(string regioncode, string networkcode, Nullable<short> userId)
        {
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Client_GetProgram_ByUser", regioncodeParameter, networkcodeParameter, userIdParameter);
        }
    
        /// <summary>
        /// Same arguments and parameter names as Client_GetProgram, but it calls its own function
        /// import and maps rows into Client_GetProgramZanox_Result.
        /// </summary>
        public virtual ObjectResult<Client_GetProgramZanox_Result> Client_GetProgramZanox(string regioncode, string networkcode)
        {
            var regioncodeParameter = regioncode != null ?
                new ObjectParameter("regioncode", regioncode) :
                new ObjectParameter("regioncode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetProgramZanox_Result>("Client_GetProgramZanox", regioncodeParameter, networkcodeParameter);
        }
    
        /// <summary>
        /// Returns region rows for a program and network. Client_GetRegion_ByProgramNetwork below
        /// takes identical arguments but maps into a different result type.
        /// </summary>
        public virtual ObjectResult<Client_GetRegion_Result> Client_GetRegion(string programcode, string networkcode)
        {
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetRegion_Result>("Client_GetRegion", programcodeParameter, networkcodeParameter);
        }
    
        /// <summary>
        /// Its parameter construction is identical to Client_GetRegion. Only the function-import
        /// name and the row type differ.
        /// </summary>
        public virtual ObjectResult<Client_GetRegion_ByProgramNetwork_Result> Client_GetRegion_ByProgramNetwork(string programcode, string networkcode)
        {
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetRegion_ByProgramNetwork_Result>("Client_GetRegion_ByProgramNetwork", programcodeParameter, networkcodeParameter);
        }
    
        /// <summary>
        /// Takes the same codes as Client_GetRegion plus a short userId, and yields only the
        /// affected-row count.
        /// </summary>
        public virtual int Client_GetRegion_ByUser(string programcode, string networkcode, Nullable<short> userId)
        {
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Client_GetRegion_ByUser", programcodeParameter, networkcodeParameter, userIdParameter);
        }
    
        /// <summary>
        /// A parameterless query whose rows map to Client_GetRegionRTG_Result.
        /// </summary>
        public virtual ObjectResult<Client_GetRegionRTG_Result> Client_GetRegionRTG()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetRegionRTG_Result>("Client_GetRegionRTG");
        }
    
        /// <summary>
        /// Parameterless, like Client_GetRegionRTG, but it targets a separate function import and
        /// result type.
        /// </summary>
        public virtual ObjectResult<Client_GetRegionRTG_Test_Result> Client_GetRegionRTG_Test()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetRegionRTG_Test_Result>("Client_GetRegionRTG_Test");
        }
    
        /// <summary>
        /// Uses the same program and network parameters as Client_GetRegion, mapped into
        /// Client_GetRegionZanox_Result.
        /// </summary>
        public virtual ObjectResult<Client_GetRegionZanox_Result> Client_GetRegionZanox(string programcode, string networkcode)
        {
            var programcodeParameter = programcode != null ?
                new ObjectParameter("programcode", programcode) :
                new ObjectParameter("programcode", typeof(string));
    
            var networkcodeParameter = networkcode != null ?
                new ObjectParameter("networkcode", networkcode) :
                new ObjectParameter("networkcode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetRegionZanox_Result>("Client_GetRegionZanox", programcodeParameter, networkcodeParameter);
        }
    
        /// <summary>
        /// A parameterless lookup returning rows of Client_GetTargetType_Result.
        /// </summary>
        public virtual ObjectResult<Client_GetTargetType_Result> Client_GetTargetType()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Client_GetTargetType_Result>("Client_GetTargetType");
        }
    
        /// <summary>
        /// Sends an int user id and an int status and returns the affected-row count. Either value
        /// may be null and is then sent as an int-typed NULL.
        /// </summary>
        public virtual int Client_UpdatePopUpStatus(Nullable<int> userId, Nullable<int> status)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            var statusParameter = status.HasValue ?
                new ObjectParameter("Status", status) :
                new ObjectParameter("Status", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Client_UpdatePopUpStatus", userIdParameter, statusParameter);
        }
    
        /// <summary>
        /// The function returns a single scalar column, so each element of the result is an int?
        /// and may be null. Callers usually read the first element; an empty result means no row
        /// matched.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> ClientMaster_GetClient(string programCode, string regionCode, string networkCode)
        {
            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));
    
            // ExecuteFunction<Nullable<int>> maps the first column of each row to int? instead of
            // an entity type.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("ClientMaster_GetClient", programCodeParameter, regionCodeParameter, networkCodeParameter);
        }
    
        /// <summary>
        /// A parameterless query returning rows shaped as ClientProgramOverview_Result.
        /// </summary>
        public virtual ObjectResult<ClientProgramOverview_Result> ClientProgramOverview()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClientProgramOverview_Result>("ClientProgramOverview");
        }
    
        /// <summary>
        /// Despite the long name, only the affected-row count comes back. A null UserId is sent as
        /// an int-typed NULL.
        /// </summary>
        public virtual int ClientPrograms_ProgramRetargetRelation_VW_RelationSettingsDetails(Nullable<int> userId)
        {
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ClientPrograms_ProgramRetargetRelation_VW_RelationSettingsDetails", userIdParameter);
        }
    
        /// <summary>
        /// Returns settings rows for one client id. A null clientId still sends a "ClientId"
        /// parameter with no value.
        /// </summary>
        public virtual ObjectResult<ClientSettings_Get_Result> ClientSettings_Get(Nullable<int> clientId)
        {
            var clientIdParameter = clientId.HasValue ?
                new ObjectParameter("ClientId", clientId) :
                new ObjectParameter("ClientId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClientSettings_Get_Result>("ClientSettings_Get", clientIdParameter);
        }
    
        /// <summary>
        /// Takes no arguments and returns the affected-row count reported for the function.
        /// </summary>
        public virtual int ClientTable_BuyerId_Updation()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("ClientTable_BuyerId_Updation");
        }
    
        /// <summary>
        /// A parameterless query whose rows are materialized as ClientXMl_Result when the
        /// ObjectResult is enumerated.
        /// </summary>
        public virtual ObjectResult<ClientXMl_Result> ClientXMl()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClientXMl_Result>("ClientXMl");
        }
    
        /// <summary>
        /// Same call shape as ClientXMl, but it targets its own function import and result type,
        /// ClientXMlTest_Result.
        /// </summary>
        public virtual ObjectResult<ClientXMlTest_Result> ClientXMlTest()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<ClientXMlTest_Result>("ClientXMlTest");
        }
    }
}
