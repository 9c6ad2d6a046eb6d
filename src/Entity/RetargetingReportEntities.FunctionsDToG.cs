/*
 * Wraps database procedures and functions as typed methods on the Entity Framework 6 context, so
 * callers invoke them like ordinary C# calls. Each method turns its C# arguments into
 * ObjectParameter instances. A null argument becomes a typed parameter with no value, so the store
 * receives NULL rather than the call failing. The method then reaches the underlying ObjectContext
 * through the IObjectContextAdapter cast and either runs the named function import at once with
 * ExecuteFunction, or, for the two functions marked with EdmFunction, builds a deferred Entity SQL
 * query with CreateQuery. No state is shared between the methods beyond the context itself, and no
 * call order is required.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq;

    public partial class RetargetingReportEntities : DbContext
    {
        /// <summary>
        /// Saves a commission setting by running the Commission_Save import with ten parameters and
        /// returns its single string column as an ObjectResult. The command runs as soon as this
        /// method is called, and the result can be enumerated only once; a second pass throws, so
        /// callers should materialize it, for example with FirstOrDefault or ToList, before reusing
        /// the value.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> Commission_Save(Nullable<int> commissionType, Nullable<int> fixedpercentage, Nullable<decimal> commission, string currencyCode, string convertedCurrencyCode, Nullable<bool> isLocalCurrency, Nullable<int> clientId, string programCode, string regionCode, string networkCode)
        {
            // Every parameter follows this pattern: with a value, the ObjectParameter carries it;
            // with null, only the CLR type is given and the value stays null. For example,
            // commissionType null produces a parameter named commissionType of type int with no
            // value, and the store sees NULL. The name string must match the function import's
            // parameter name in the model, or execution fails.
            var commissionTypeParameter = commissionType.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("commissionType", commissionType) :
                new System.Data.Entity.Core.Objects.ObjectParameter("commissionType", typeof(int));

            var fixedpercentageParameter = fixedpercentage.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("fixedpercentage", fixedpercentage) :
                new System.Data.Entity.Core.Objects.ObjectParameter("fixedpercentage", typeof(int));

            // Commission is a decimal parameter, so precision is preserved up to what the store
            // column allows; nothing here rounds or scales it.
            var commissionParameter = commission.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("commission", commission) :
                new System.Data.Entity.Core.Objects.ObjectParameter("commission", typeof(decimal));

            var currencyCodeParameter = currencyCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("currencyCode", currencyCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("currencyCode", typeof(string));

            var convertedCurrencyCodeParameter = convertedCurrencyCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("convertedCurrencyCode", convertedCurrencyCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("convertedCurrencyCode", typeof(string));

            // A null isLocalCurrency is sent as a typed bool parameter with no value, which is not
            // the same as false; whatever the procedure does with NULL applies.
            var isLocalCurrencyParameter = isLocalCurrency.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("isLocalCurrency", isLocalCurrency) :
                new System.Data.Entity.Core.Objects.ObjectParameter("isLocalCurrency", typeof(bool));

            var clientIdParameter = clientId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("clientId", clientId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("clientId", typeof(int));

            var programCodeParameter = programCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("programCode", programCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("programCode", typeof(string));

            var regionCodeParameter = regionCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("regionCode", regionCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("regionCode", typeof(string));

            var networkCodeParameter = networkCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("networkCode", networkCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("networkCode", typeof(string));
    
            // The ObjectParameter instances are handed over as a params array. Each parameter
            // carries its own name, and that name must match the function import's parameter name
            // in the model. If the import's signature changes, both the names and the parameter
            // list here must be updated to match.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("Commission_Save", commissionTypeParameter, fixedpercentageParameter, commissionParameter, currencyCodeParameter, convertedCurrencyCodeParameter, isLocalCurrencyParameter, clientIdParameter, programCodeParameter, regionCodeParameter, networkCodeParameter);
        }
    
        /// <summary>
        /// Takes no arguments and maps each returned row onto CreatePublisherXML_Result; the row
        /// shape must match that complex type's properties, or materialization fails while the
        /// result is being enumerated.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<CreatePublisherXML_Result> CreatePublisherXML()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CreatePublisherXML_Result>("CreatePublisherXML");
        }
    
        /// <summary>
        /// Same shape as CreatePublisherXML, but runs CreateXMLByPublisher and maps its rows onto
        /// CreateXMLByPublisher_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<CreateXMLByPublisher_Result> CreateXMLByPublisher()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CreateXMLByPublisher_Result>("CreateXMLByPublisher");
        }
    
        /// <summary>
        /// Runs CreateXMLExpandByPublisher with no parameters; rows are mapped onto
        /// CreateXMLExpandByPublisher_Result as they are enumerated.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<CreateXMLExpandByPublisher_Result> CreateXMLExpandByPublisher()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CreateXMLExpandByPublisher_Result>("CreateXMLExpandByPublisher");
        }
    
        /// <summary>
        /// Takes the date as a string, not a DateTime. Whatever text the caller supplies is passed
        /// through unchanged, so any formatting must be done before the call, and parsing happens
        /// only inside the database.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<CSM_DataCheck_Result> CSM_DataCheck(string date_today)
        {
            var date_todayParameter = date_today != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("date_today", date_today) :
                new System.Data.Entity.Core.Objects.ObjectParameter("date_today", typeof(string));
    
            // Returns rows mapped to CSM_DataCheck_Result; a null date_today still runs the
            // procedure, with a NULL string parameter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CSM_DataCheck_Result>("CSM_DataCheck", date_todayParameter);
        }
    
        /// <summary>
        /// Returns one string per row, taken from the single column the import is mapped to return.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> CurrencyAll()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("CurrencyAll");
        }
    
        /// <summary>
        /// Unlike CurrencyAll, maps full rows onto CurrencyValueAll_Result instead of a single
        /// string column.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<CurrencyValueAll_Result> CurrencyValueAll()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<CurrencyValueAll_Result>("CurrencyValueAll");
        }
    
        /// <summary>
        /// Both arguments are optional at this level. A missing endDate or totalDays is sent as a
        /// typed NULL, and any defaulting is left to the procedure.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<DailyReport_LineChart_Result> DailyReport_LineChart(Nullable<System.DateTime> endDate, Nullable<int> totalDays)
        {
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("endDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("endDate", typeof(System.DateTime));
    
            // The model parameter is named TotalDays with a capital T even though the C# argument
            // is totalDays; the string here is the one matched against the import, so it must keep
            // that spelling.
            var totalDaysParameter = totalDays.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TotalDays", totalDays) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TotalDays", typeof(int));
    
            // For example, endDate set to a date and totalDays 7 produce two parameters, endDate
            // and TotalDays, and the rows come back as DailyReport_LineChart_Result objects.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DailyReport_LineChart_Result>("DailyReport_LineChart", endDateParameter, totalDaysParameter);
        }
    
        /// <summary>
        /// Uses the non-generic ExecuteFunction, so no rows are materialized. The int returned is
        /// the affected-row count the provider reports for the command, not data produced by the
        /// procedure.
        /// </summary>
        public virtual int DatabseBackup_To_Folder()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DatabseBackup_To_Folder");
        }
    
        /// <summary>
        /// Passes twenty optional settings straight to dba_indexDefrag_sp. The C# types decide the
        /// parameter types: double for the two thresholds, byte for maxDopRestriction, and int,
        /// bool or string for the rest. Only the affected-row count comes back.
        /// </summary>
        public virtual int dba_indexDefrag_sp(Nullable<double> minFragmentation, Nullable<double> rebuildThreshold, Nullable<bool> executeSQL, string defragOrderColumn, string defragSortOrder, Nullable<int> timeLimit, string database, string tableName, Nullable<bool> forceRescan, string scanMode, Nullable<int> minPageCount, Nullable<int> maxPageCount, Nullable<bool> excludeMaxPartition, Nullable<bool> onlineRebuild, Nullable<bool> sortInTempDB, Nullable<byte> maxDopRestriction, Nullable<bool> printCommands, Nullable<bool> printFragmentation, string defragDelay, Nullable<bool> debugMode)
        {
            // MinFragmentation and rebuildThreshold are doubles; no range or ordering check
            // between them is made here, so any pair is forwarded as given.
            var minFragmentationParameter = minFragmentation.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("minFragmentation", minFragmentation) :
                new System.Data.Entity.Core.Objects.ObjectParameter("minFragmentation", typeof(double));
    
            var rebuildThresholdParameter = rebuildThreshold.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("rebuildThreshold", rebuildThreshold) :
                new System.Data.Entity.Core.Objects.ObjectParameter("rebuildThreshold", typeof(double));
    
            var executeSQLParameter = executeSQL.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("executeSQL", executeSQL) :
                new System.Data.Entity.Core.Objects.ObjectParameter("executeSQL", typeof(bool));
    
            var defragOrderColumnParameter = defragOrderColumn != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("defragOrderColumn", defragOrderColumn) :
                new System.Data.Entity.Core.Objects.ObjectParameter("defragOrderColumn", typeof(string));
    
            var defragSortOrderParameter = defragSortOrder != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("defragSortOrder", defragSortOrder) :
                new System.Data.Entity.Core.Objects.ObjectParameter("defragSortOrder", typeof(string));
    
            // A null timeLimit becomes a typed int NULL; no default time limit is applied on the
            // C# side.
            var timeLimitParameter = timeLimit.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("timeLimit", timeLimit) :
                new System.Data.Entity.Core.Objects.ObjectParameter("timeLimit", typeof(int));
    
            // The database and tableName strings are sent as parameter values, not spliced into
            // command text; how the procedure uses them is up to its own code.
            var databaseParameter = database != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("database", database) :
                new System.Data.Entity.Core.Objects.ObjectParameter("database", typeof(string));
    
            var tableNameParameter = tableName != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("tableName", tableName) :
                new System.Data.Entity.Core.Objects.ObjectParameter("tableName", typeof(string));
    
            var forceRescanParameter = forceRescan.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("forceRescan", forceRescan) :
                new System.Data.Entity.Core.Objects.ObjectParameter("forceRescan", typeof(bool));
    
            var scanModeParameter = scanMode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("scanMode", scanMode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("scanMode", typeof(string));
    
            var minPageCountParameter = minPageCount.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("minPageCount", minPageCount) :
                new System.Data.Entity.Core.Objects.ObjectParameter("minPageCount", typeof(int));
    
            var maxPageCountParameter = maxPageCount.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("maxPageCount", maxPageCount) :
                new System.Data.Entity.Core.Objects.ObjectParameter("maxPageCount", typeof(int));
    
            var excludeMaxPartitionParameter = excludeMaxPartition.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("excludeMaxPartition", excludeMaxPartition) :
                new System.Data.Entity.Core.Objects.ObjectParameter("excludeMaxPartition", typeof(bool));
    
            var onlineRebuildParameter = onlineRebuild.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("onlineRebuild", onlineRebuild) :
                new System.Data.Entity.Core.Objects.ObjectParameter("onlineRebuild", typeof(bool));
    
            var sortInTempDBParameter = sortInTempDB.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("sortInTempDB", sortInTempDB) :
                new System.Data.Entity.Core.Objects.ObjectParameter("sortInTempDB", typeof(bool));
    
            // Because the parameter is typed byte, only values from 0 to 255 can be passed; a
            // caller holding an int must convert it first, and a null is sent as a typed byte
            // NULL.
            var maxDopRestrictionParameter = maxDopRestriction.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("maxDopRestriction", maxDopRestriction) :
                new System.Data.Entity.Core.Objects.ObjectParameter("maxDopRestriction", typeof(byte));
    
            var printCommandsParameter = printCommands.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("printCommands", printCommands) :
                new System.Data.Entity.Core.Objects.ObjectParameter("printCommands", typeof(bool));
    
            var printFragmentationParameter = printFragmentation.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("printFragmentation", printFragmentation) :
                new System.Data.Entity.Core.Objects.ObjectParameter("printFragmentation", typeof(bool));
    
            // DefragDelay is a string, so its format is not checked here and is interpreted only
            // by the procedure.
            var defragDelayParameter = defragDelay != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("defragDelay", defragDelay) :
                new System.Data.Entity.Core.Objects.ObjectParameter("defragDelay", typeof(string));
    
            var debugModeParameter = debugMode.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("debugMode", debugMode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("debugMode", typeof(bool));
    
            // All twenty parameters go in a single call. As elsewhere, the return value is the
            // affected-row count, and any result set or printed output the procedure produces is
            // not surfaced through this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("dba_indexDefrag_sp", minFragmentationParameter, rebuildThresholdParameter, executeSQLParameter, defragOrderColumnParameter, defragSortOrderParameter, timeLimitParameter, databaseParameter, tableNameParameter, forceRescanParameter, scanModeParameter, minPageCountParameter, maxPageCountParameter, excludeMaxPartitionParameter, onlineRebuildParameter, sortInTempDBParameter, maxDopRestrictionParameter, printCommandsParameter, printFragmentationParameter, defragDelayParameter, debugModeParameter);
        }
    
        /// <summary>
        /// The EdmFunction attribute names the container and function, so the method can also
        /// appear inside LINQ to Entities queries. In that case EF translates the call into the
        /// store function instead of running this body. Both names must match the model exactly.
        /// </summary>
        [System.Data.Entity.Core.Objects.DataClasses.EdmFunction("RetargetingReportEntities", "dba_parseString_udf")]
        public virtual IQueryable<string> dba_parseString_udf(string stringToParse, string delimiter)
        {
            // The ObjectParameter names here must equal the @stringToParse and @delimiter
            // placeholders in the Entity SQL text below; renaming one side alone breaks the
            // binding.
            var stringToParseParameter = stringToParse != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("stringToParse", stringToParse) :
                new System.Data.Entity.Core.Objects.ObjectParameter("stringToParse", typeof(string));
    
            var delimiterParameter = delimiter != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("delimiter", delimiter) :
                new System.Data.Entity.Core.Objects.ObjectParameter("delimiter", typeof(string));
    
            // CreateQuery does not execute anything. It returns a composable IQueryable, and the
            // function runs only when the query is enumerated, possibly after more operators have
            // been added and translated into one store command.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<string>("[RetargetingReportEntities].[dba_parseString_udf](@stringToParse, @delimiter)", stringToParseParameter, delimiterParameter);
        }
    
        /// <summary>
        /// Sends an Id and a userID to the DeactiveBanner import; both can be null, and the int
        /// returned is the affected-row count.
        /// </summary>
        public virtual int DeactiveBanner(Nullable<int> id, Nullable<int> userID)
        {
            // The model parameter name is Id, with a capital I, while the C# argument is id; the
            // string must match the import, not the argument.
            var idParameter = id.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Id", id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Id", typeof(int));
    
            var userIDParameter = userID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("userID", userID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("userID", typeof(int));
    
            // No rows are read back, so the caller can tell what happened only from the
            // affected-row count the provider reports.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DeactiveBanner", idParameter, userIDParameter);
        }
    
        /// <summary>
        /// Runs DesignMaster_Get with no parameters and maps rows onto DesignMaster_Get_Result when
        /// enumerated.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<DesignMaster_Get_Result> DesignMaster_Get()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<DesignMaster_Get_Result>("DesignMaster_Get");
        }
    
        /// <summary>
        /// Runs File_ClientXMl with no arguments and maps its rows onto File_ClientXMl_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<File_ClientXMl_Result> File_ClientXMl()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<File_ClientXMl_Result>("File_ClientXMl");
        }
    
        /// <summary>
        /// Same pattern as File_ClientXMl but for File_ProspXMl; each has its own result type, so
        /// the two row shapes may differ.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<File_ProspXMl_Result> File_ProspXMl()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<File_ProspXMl_Result>("File_ProspXMl");
        }
    
        [System.Data.Entity.Core.Objects.DataClasses.EdmFunction("RetargetingReportEntities", "fnSplitString")]
        public virtual IQueryable<fnSplitString_Result> fnSplitString(string @string, string delimiter)
        {
            // The ObjectParameter is named string, without the @; that name is what binds to the
            // @string placeholder in the Entity SQL below.
            var stringParameter = @string != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("string", @string) :
                new System.Data.Entity.Core.Objects.ObjectParameter("string", typeof(string));
    
            var delimiterParameter = delimiter != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("delimiter", delimiter) :
                new System.Data.Entity.Core.Objects.ObjectParameter("delimiter", typeof(string));
    
            // Execution is deferred until enumeration. For example, fnSplitString("a,b", ",")
            // builds a query but sends no command until something like ToList is called.
            return ((IObjectContextAdapter)this).ObjectContext.CreateQuery<fnSplitString_Result>("[RetargetingReportEntities].[fnSplitString](@string, @delimiter)", stringParameter, delimiterParameter);
        }
    
        /// <summary>
        /// The whole XML text goes to the import as a single string parameter; nothing here parses
        /// or validates it, so malformed XML surfaces only as an error raised by the database.
        /// </summary>
        public virtual int Forensiq_BulkInsert(string xmlDocument)
        {
            var xmlDocumentParameter = xmlDocument != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("xmlDocument", xmlDocument) :
                new System.Data.Entity.Core.Objects.ObjectParameter("xmlDocument", typeof(string));
    
            // Returns the affected-row count for the command.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Forensiq_BulkInsert", xmlDocumentParameter);
        }
    
        /// <summary>
        /// Returns the single string column produced by GenerateExcludePrograms, one entry per row.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> GenerateExcludePrograms()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GenerateExcludePrograms");
        }
    
        /// <summary>
        /// Identical to GenerateExcludePrograms except for the function name, so the two can return
        /// different rows while sharing the same result shape.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> GenerateExcludePrograms1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GenerateExcludePrograms1");
        }
    
        /// <summary>
        /// A third variant with the same string result shape, bound to GenerateExcludeProgramsBack.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> GenerateExcludeProgramsBack()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GenerateExcludeProgramsBack");
        }
    
        /// <summary>
        /// Filters by publisher, program, region, network and client; any of the five may be null
        /// and is then sent as a typed NULL for the procedure to interpret.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Get_ExpandablebyPublisher_Result> Get_ExpandablebyPublisher(Nullable<int> publisherId, string programCode, string regionCode, string networkCode, Nullable<int> clientid)
        {
            // The parameter names here start with capitals (PublisherId, ProgramCode and so on),
            // unlike Commission_Save, because each name must match this particular import's
            // definition.
            var publisherIdParameter = publisherId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PublisherId", publisherId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PublisherId", typeof(int));
    
            var programCodeParameter = programCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProgramCode", programCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RegionCode", regionCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RegionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("NetworkCode", networkCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("NetworkCode", typeof(string));
    
            // The name is Clientid, with only the C capitalized; it must match the import's
            // parameter name.
            var clientidParameter = clientid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Clientid", clientid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Clientid", typeof(int));
    
            // Rows map to Get_ExpandablebyPublisher_Result; enumerate them once, or copy them into
            // a list before reusing them.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Get_ExpandablebyPublisher_Result>("Get_ExpandablebyPublisher", publisherIdParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, clientidParameter);
        }
    
        /// <summary>
        /// Runs getAllClients with no parameters; the rows map to getAllClients_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<getAllClients_Result> getAllClients()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getAllClients_Result>("getAllClients");
        }
    
        /// <summary>
        /// Runs GetAllClientsAudience with no arguments and a separate result type from
        /// getAllClients.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<GetAllClientsAudience_Result> GetAllClientsAudience()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllClientsAudience_Result>("GetAllClientsAudience");
        }
    
        /// <summary>
        /// Passes one publisher id, named Publisherid in the model, and returns one string per row.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<string> GetAllCurrency(Nullable<int> publisherid)
        {
            var publisheridParameter = publisherid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Publisherid", publisherid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Publisherid", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("GetAllCurrency", publisheridParameter);
        }
    
        /// <summary>
        /// Takes region, program, end date and hour, but uses the non-generic ExecuteFunction, so
        /// only the affected-row count comes back to the caller.
        /// </summary>
        public virtual int GetAllDisplayBanner(string regionCode, string programCode, Nullable<System.DateTime> endDate, Nullable<int> hour)
        {
            var regionCodeParameter = regionCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RegionCode", regionCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RegionCode", typeof(string));
    
            var programCodeParameter = programCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProgramCode", programCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProgramCode", typeof(string));
    
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
    
            // The hour is sent as an int with no range check here, so a value such as 25 reaches
            // the procedure unchanged.
            var hourParameter = hour.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Hour", hour) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Hour", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetAllDisplayBanner", regionCodeParameter, programCodeParameter, endDateParameter, hourParameter);
        }
    
        /// <summary>
        /// Here the manager id is a string, while getAllPubIdFilterByUserId takes an int manager
        /// id; callers must convert to match each import's declared type.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<GetAllManager_Result> GetAllManager(string managerId)
        {
            var managerIdParameter = managerId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("managerId", managerId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("managerId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllManager_Result>("GetAllManager", managerIdParameter);
        }
    
        /// <summary>
        /// Runs GetAllMediaType with no parameters; rows map to GetAllMediaType_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<GetAllMediaType_Result> GetAllMediaType()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllMediaType_Result>("GetAllMediaType");
        }
    
        /// <summary>
        /// Returns rows mapped to getAllPaymentDetails_Result, with no filtering arguments passed
        /// from C#.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<getAllPaymentDetails_Result> getAllPaymentDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getAllPaymentDetails_Result>("getAllPaymentDetails");
        }
    
        /// <summary>
        /// Accepts a date range, a status, a publisher, a row window, a detail id and sort
        /// settings. It runs through the non-generic ExecuteFunction, so the caller gets the
        /// affected-row count rather than any payment rows.
        /// </summary>
        public virtual int getAllPaymentDetails_New(Nullable<System.DateTime> startdate, Nullable<System.DateTime> enddate, Nullable<short> paymentStatus, Nullable<int> publisherId, Nullable<int> startRow, Nullable<int> endRow, Nullable<int> publisherPaymentDetailId, string sorting, string order)
        {
            var startdateParameter = startdate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("startdate", startdate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("startdate", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("enddate", enddate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("enddate", typeof(System.DateTime));
    
            // PaymentStatus is typed short, so the store receives a smallint-compatible value; an
            // int status must be cast by the caller before it fits here.
            var paymentStatusParameter = paymentStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("paymentStatus", paymentStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("paymentStatus", typeof(short));
    
            var publisherIdParameter = publisherId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("publisherId", publisherId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("publisherId", typeof(int));
    
            // StartRow and endRow are forwarded as given; nothing here checks that startRow is at
            // most endRow or that either is positive.
            var startRowParameter = startRow.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("startRow", startRow) :
                new System.Data.Entity.Core.Objects.ObjectParameter("startRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("endRow", endRow) :
                new System.Data.Entity.Core.Objects.ObjectParameter("endRow", typeof(int));
    
            // This parameter name is capitalized as PublisherPaymentDetailId, unlike the lowercase
            // names around it, to match the import.
            var publisherPaymentDetailIdParameter = publisherPaymentDetailId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PublisherPaymentDetailId", publisherPaymentDetailId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PublisherPaymentDetailId", typeof(int));
    
            // Sorting and Order are plain string values; which column and direction they select is
            // decided inside the procedure.
            var sortingParameter = sorting != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Sorting", sorting) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Sorting", typeof(string));
    
            var orderParameter = order != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Order", order) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Order", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getAllPaymentDetails_New", startdateParameter, enddateParameter, paymentStatusParameter, publisherIdParameter, startRowParameter, endRowParameter, publisherPaymentDetailIdParameter, sortingParameter, orderParameter);
        }
    
        /// <summary>
        /// Unlike most publisher ids in this context, the id here is a short, so a publisher id
        /// above 32767 cannot be passed without overflow when the caller casts it.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<GetAllPermissionCombo_Result> GetAllPermissionCombo(Nullable<short> publisherId)
        {
            var publisherIdParameter = publisherId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PublisherId", publisherId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PublisherId", typeof(short));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllPermissionCombo_Result>("GetAllPermissionCombo", publisherIdParameter);
        }
    
        /// <summary>
        /// Takes a publisher id and a StartRow to EndRow window, and returns only the affected-row
        /// count from the non-generic ExecuteFunction.
        /// </summary>
        public virtual int GetAllPlacementReport(Nullable<int> publisherid, Nullable<int> startRow, Nullable<int> endRow)
        {
            var publisheridParameter = publisherid.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("publisherid", publisherid) :
                new System.Data.Entity.Core.Objects.ObjectParameter("publisherid", typeof(int));
    
            var startRowParameter = startRow.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartRow", startRow) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndRow", endRow) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndRow", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetAllPlacementReport", publisheridParameter, startRowParameter, endRowParameter);
        }
    
        /// <summary>
        /// Runs GetAllPubId with no filter; getAllPubIdFilterByUserId below is the variant that
        /// takes a manager id.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<GetAllPubId_Result> GetAllPubId()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<GetAllPubId_Result>("GetAllPubId");
        }

        /// <summary>
        /// The manager id is an int named ManagerId in the model; a null sends a typed int NULL,
        /// whose meaning is left to the procedure.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<getAllPubIdFilterByUserId_Result> getAllPubIdFilterByUserId(Nullable<int> managerId)
        {
            var managerIdParameter = managerId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ManagerId", managerId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ManagerId", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getAllPubIdFilterByUserId_Result>("getAllPubIdFilterByUserId", managerIdParameter);
        }

        /// <summary>
        /// Returns rows mapped to getAllPubPaymentDetails4report_Result without any parameters.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<getAllPubPaymentDetails4report_Result> getAllPubPaymentDetails4report()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<getAllPubPaymentDetails4report_Result>("getAllPubPaymentDetails4report");
        }
    
        /// <summary>
        /// The _New variant takes ten filter, paging and sorting arguments, with paymentStatus
        /// typed as short as in getAllPaymentDetails_New.
        /// </summary>
        public virtual int getAllPubPaymentDetails4report_New(Nullable<System.DateTime> startdate, Nullable<System.DateTime> enddate, Nullable<int> publisherId, string transactionId, Nullable<short> paymentStatus, Nullable<int> managerId, Nullable<int> startRow, Nullable<int> endRow, string sorting, string order)
        {
            var startdateParameter = startdate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("startdate", startdate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("startdate", typeof(System.DateTime));
    
            var enddateParameter = enddate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("enddate", enddate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("enddate", typeof(System.DateTime));
    
            var publisherIdParameter = publisherId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("publisherId", publisherId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("publisherId", typeof(int));
    
            // The transaction id is a string, so a null and an empty string are different
            // parameter values; only null becomes a typed NULL.
            var transactionIdParameter = transactionId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("transactionId", transactionId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("transactionId", typeof(string));
    
            var paymentStatusParameter = paymentStatus.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("paymentStatus", paymentStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("paymentStatus", typeof(short));
    
            var managerIdParameter = managerId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("managerId", managerId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("managerId", typeof(int));
    
            var startRowParameter = startRow.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("startRow", startRow) :
                new System.Data.Entity.Core.Objects.ObjectParameter("startRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("endRow", endRow) :
                new System.Data.Entity.Core.Objects.ObjectParameter("endRow", typeof(int));
    
            var sortingParameter = sorting != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Sorting", sorting) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Sorting", typeof(string));
    
            var orderParameter = order != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Order", order) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Order", typeof(string));
    
            // Parameters are passed in declaration order, and the int returned is the affected-row
            // count, not the report rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getAllPubPaymentDetails4report_New", startdateParameter, enddateParameter, publisherIdParameter, transactionIdParameter, paymentStatusParameter, managerIdParameter, startRowParameter, endRowParameter, sortingParameter, orderParameter);
        }
    }
}
