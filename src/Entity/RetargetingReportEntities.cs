/*
 * Gives Entity Framework access to one database through a DbContext. A long run of DbSet
 * properties lets callers query and track the mapped entity types, and a set of wrapper methods
 * calls database functions by name through ObjectContext.ExecuteFunction. The context takes its
 * connection from the configuration entry named in the constructor and refuses code-first model
 * building, so its mapping must come from the metadata that connection string points to. Each
 * wrapper turns its C# arguments into named ObjectParameter objects, sending a typed null wherever
 * an argument is null, then runs the function. Wrappers with a result type return lazily read
 * ObjectResult rows, wrappers returning int hand back only a row count, and none of them checks or
 * changes its arguments first.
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
        /// The "name=" form makes DbContext look up a connection string with exactly this key in
        /// the application's configuration file. If no such entry exists, Entity Framework throws
        /// when the context is first used and does not fall back to a database named by convention.
        /// Because OnModelCreating throws, the entry must be an entity connection string that
        /// carries model metadata, not a bare provider connection string.
        /// </summary>
        public RetargetingReportEntities()
            : base("name=RetargetingReportEntities")
        {
        }
    
        /// <summary>
        /// Entity Framework calls this only when it would build the model by code-first
        /// conventions, which happens when the connection supplies no model metadata. Throwing here
        /// stops the context from inventing a schema out of the entity classes. Configuration
        /// written in this method cannot take effect, since the method ends by throwing.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // UnintentionalCodeFirstException is Entity Framework's own signal for this case. The
            // failure therefore appears on first use of the context, for example the first query
            // against any DbSet below, and not when the context is constructed.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// DbContext finds each public DbSet property that has a setter and assigns it during
        /// construction, so these properties are non-null on a fresh context without explicit
        /// initialization. Every set shares this context's change tracker: entities loaded through
        /// different sets are tracked together and written back by a single SaveChanges call.
        /// </summary>
        public DbSet<AudienceCheckoutProduct> AudienceCheckoutProducts { get; set; }
        public DbSet<BannerMaster> BannerMasters { get; set; }
        public DbSet<BannerTypeMaster> BannerTypeMasters { get; set; }
        public DbSet<BidDetail> BidDetails { get; set; }
        public DbSet<BidMaster> BidMasters { get; set; }
        public DbSet<BidMaster_Prosp> BidMaster_Prosp { get; set; }
        public DbSet<BidMasterTest> BidMasterTests { get; set; }
        public DbSet<Buyer> Buyers { get; set; }
        public DbSet<Client> Clients { get; set; }
        public DbSet<Client_Bak> Client_Bak { get; set; }
        public DbSet<ClientBidDetail> ClientBidDetails { get; set; }
        public DbSet<ClientBidMaster> ClientBidMasters { get; set; }
        public DbSet<ClientDetailsInsert> ClientDetailsInserts { get; set; }
        public DbSet<ClientMirror> ClientMirrors { get; set; }
        public DbSet<ClientProgStat> ClientProgStats { get; set; }
        public DbSet<ClientSetting> ClientSettings { get; set; }
        public DbSet<CommissionDetail> CommissionDetails { get; set; }
        public DbSet<CommissionHistory> CommissionHistories { get; set; }
        public DbSet<CommissionMaster> CommissionMasters { get; set; }
        public DbSet<CountryMaster> CountryMasters { get; set; }
        public DbSet<CurrencyMaster> CurrencyMasters { get; set; }
        public DbSet<dba_indexDefragExclusion> dba_indexDefragExclusion { get; set; }
        public DbSet<dba_indexDefragLog> dba_indexDefragLog { get; set; }
        public DbSet<dba_indexDefragStatus> dba_indexDefragStatus { get; set; }
        public DbSet<InternalPublisherReport> InternalPublisherReports { get; set; }
        public DbSet<InternalPublisherReportCategory> InternalPublisherReportCategories { get; set; }
        public DbSet<InternalPublisherReportCategory1> InternalPublisherReportCategories1 { get; set; }
        public DbSet<LanguageMaster> LanguageMasters { get; set; }
        public DbSet<LoginDetail> LoginDetails { get; set; }
        public DbSet<ManagerMaster> ManagerMasters { get; set; }
        public DbSet<MenuMaster> MenuMasters { get; set; }
        public DbSet<NetworkMaster> NetworkMasters { get; set; }
        public DbSet<OtherTraffic> OtherTraffics { get; set; }
        /// <summary>
        /// The property name and its entity type name differ here. Queries reach the rows through
        /// the property name, while the type name is what appears in lambdas, casts and new
        /// instances added to the set.
        /// </summary>
        public DbSet<PaymentStatu> PaymentStatus { get; set; }
        public DbSet<ProgramCheclkist> ProgramCheclkists { get; set; }
        public DbSet<ProgramMaster> ProgramMasters { get; set; }
        public DbSet<PublisherBilling> PublisherBillings { get; set; }
        public DbSet<PublisherCommisionDetail> PublisherCommisionDetails { get; set; }
        public DbSet<PublisherCommissionMaster> PublisherCommissionMasters { get; set; }
        public DbSet<PublisherMaster> PublisherMasters { get; set; }
        public DbSet<PublisherPaymentDetail> PublisherPaymentDetails { get; set; }
        public DbSet<PublisherPaymentDetails_backup> PublisherPaymentDetails_backup { get; set; }
        public DbSet<PublisherPaymentDetailsHistory> PublisherPaymentDetailsHistories { get; set; }
        public DbSet<PublisherPaymentDetailsHistory_old> PublisherPaymentDetailsHistory_old { get; set; }
        public DbSet<PublisherPermission> PublisherPermissions { get; set; }
        public DbSet<PublisherProgStat> PublisherProgStats { get; set; }
        public DbSet<PublisherRequest> PublisherRequests { get; set; }
        public DbSet<PublisherSubId> PublisherSubIds { get; set; }
        public DbSet<RegionMaster> RegionMasters { get; set; }
        public DbSet<RegionMaster1> RegionMaster1 { get; set; }
        public DbSet<segmentReport_new> segmentReport_new { get; set; }
        public DbSet<segmentReport_OPClick_Hourly> segmentReport_OPClick_Hourly { get; set; }
        public DbSet<StatCostRevenue> StatCostRevenues { get; set; }
        public DbSet<StatReport> StatReports { get; set; }
        public DbSet<sysdiagram> sysdiagrams { get; set; }
        public DbSet<TargetTypeMaster> TargetTypeMasters { get; set; }
        public DbSet<Token> Tokens { get; set; }
        public DbSet<TrackingHistoryDailyPublisherHourly> TrackingHistoryDailyPublisherHourlies { get; set; }
        public DbSet<TrackingHistoryLive> TrackingHistoryLives { get; set; }
        public DbSet<TrackingHistoryLive_Temp> TrackingHistoryLive_Temp { get; set; }
        public DbSet<TrackingHistoryLive140119> TrackingHistoryLive140119 { get; set; }
        public DbSet<TrackingHistoryLiveNew> TrackingHistoryLiveNews { get; set; }
        public DbSet<TrackingHistoryLivePublisher> TrackingHistoryLivePublishers { get; set; }
        public DbSet<TrackingHistoryLivePublisher_Temp> TrackingHistoryLivePublisher_Temp { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Whitelist> Whitelists { get; set; }
        public DbSet<AM_Programs> AM_Programs { get; set; }
        public DbSet<BannerMain> BannerMains { get; set; }
        public DbSet<BidMaster_BackUp> BidMaster_BackUp { get; set; }
        public DbSet<BulkPlacement> BulkPlacements { get; set; }
        public DbSet<CalImpression> CalImpressions { get; set; }
        public DbSet<Category_ADX> Category_ADX { get; set; }
        public DbSet<Category_OTHERS> Category_OTHERS { get; set; }
        public DbSet<CategoryMaster> CategoryMasters { get; set; }
        public DbSet<Client_BackupTest> Client_BackupTest { get; set; }
        public DbSet<ClientBackup> ClientBackups { get; set; }
        public DbSet<ClientBilling> ClientBillings { get; set; }
        public DbSet<ClientCampaignSetRequest> ClientCampaignSetRequests { get; set; }
        public DbSet<ClientConfiguration> ClientConfigurations { get; set; }
        public DbSet<ClientProgramCheclkist> ClientProgramCheclkists { get; set; }
        public DbSet<ClientProgramCheclkist1> ClientProgramCheclkist1 { get; set; }
        public DbSet<CommissionDetails_temp> CommissionDetails_temp { get; set; }
        public DbSet<CurrencyDaily> CurrencyDailies { get; set; }
        public DbSet<CurrencyDetail> CurrencyDetails { get; set; }
        public DbSet<DailyBanner> DailyBanners { get; set; }
        public DbSet<DailyUpdatedLog> DailyUpdatedLogs { get; set; }
        public DbSet<DeactiveReferral> DeactiveReferrals { get; set; }
        public DbSet<DesignMaster> DesignMasters { get; set; }
        public DbSet<Forensiq> Forensiqs { get; set; }
        public DbSet<ImpressionTemp> ImpressionTemps { get; set; }
        public DbSet<ImpressionTemp1> ImpressionTemp1 { get; set; }
        public DbSet<LanguageDetail> LanguageDetails { get; set; }
        public DbSet<MediaTypeMaster> MediaTypeMasters { get; set; }
        public DbSet<Message> Messages { get; set; }
        public DbSet<Notification> Notifications { get; set; }
        public DbSet<NotifyType> NotifyTypes { get; set; }
        public DbSet<PaymentDaily> PaymentDailies { get; set; }
        public DbSet<PayoutHistory> PayoutHistories { get; set; }
        public DbSet<ProspectingMaster> ProspectingMasters { get; set; }
        public DbSet<PublisherDisplayBanner> PublisherDisplayBanners { get; set; }
        public DbSet<PublisherEnable> PublisherEnables { get; set; }
        public DbSet<PublisherFileAccess> PublisherFileAccesses { get; set; }
        public DbSet<PublisherPage> PublisherPages { get; set; }
        public DbSet<PublisherPages1> PublisherPages1 { get; set; }
        public DbSet<PublisherPagesLoad> PublisherPagesLoads { get; set; }
        public DbSet<PublisherPagesLoadTest> PublisherPagesLoadTests { get; set; }
        public DbSet<PublisherPagesTest> PublisherPagesTests { get; set; }
        public DbSet<PublisherSegment> PublisherSegments { get; set; }
        public DbSet<PublisherSite> PublisherSites { get; set; }
        public DbSet<ReportConfiguration> ReportConfigurations { get; set; }
        public DbSet<Restricted_Category> Restricted_Category { get; set; }
        public DbSet<Restricted_Others> Restricted_Others { get; set; }
        public DbSet<SalesFormulae> SalesFormulaes { get; set; }
        public DbSet<Sensitive_Catagory> Sensitive_Catagory { get; set; }
        public DbSet<Sensitive_Others> Sensitive_Others { get; set; }
        public DbSet<ServerMaster> ServerMasters { get; set; }
        public DbSet<TrackinghistoryBrowserPublisher> TrackinghistoryBrowserPublishers { get; set; }
        public DbSet<TrackingHistoryDaily> TrackingHistoryDailies { get; set; }
        public DbSet<TrackingHistoryDaily_Temp> TrackingHistoryDaily_Temp { get; set; }
        public DbSet<TrackingHistoryDaily140119> TrackingHistoryDaily140119 { get; set; }
        public DbSet<TrackingHistoryDailyPublisher> TrackingHistoryDailyPublishers { get; set; }
        public DbSet<TrackingHistoryDailyPublisher_Temp> TrackingHistoryDailyPublisher_Temp { get; set; }
        public DbSet<TrackingHistoryDailyPublisherOld> TrackingHistoryDailyPublisherOlds { get; set; }
        public DbSet<TrackingHistoryDailySize> TrackingHistoryDailySizes { get; set; }
        public DbSet<TrackingHistoryDailyTemp1> TrackingHistoryDailyTemp1 { get; set; }
        public DbSet<TrackingHistoryHourly> TrackingHistoryHourlies { get; set; }
        public DbSet<TrackingHistoryHourlyDaily> TrackingHistoryHourlyDailies { get; set; }
        public DbSet<TrackingHistoryProspective> TrackingHistoryProspectives { get; set; }
        public DbSet<UserPermission> UserPermissions { get; set; }
        public DbSet<UserPermission1> UserPermission1 { get; set; }
        public DbSet<UserSetting> UserSettings { get; set; }
        public DbSet<VW_Client> VW_Client { get; set; }
        public DbSet<VW_ClientDetails> VW_ClientDetails { get; set; }
        public DbSet<VW_RelationSettings> VW_RelationSettings { get; set; }
    
        /// <summary>
        /// Runs the database function of the same name with seven arguments and maps each returned
        /// row to f_BK_ReportDashboard_Admin_kd_Result. Every argument is optional on the C# side
        /// because any null becomes a typed null parameter. A call such as (null, null, null, 1,
        /// 50, null, null) sends StartRow=1 and EndRow=50 with values and sends the five string
        /// arguments as nulls. StartRow and EndRow pass through unchanged, with no check that they
        /// are positive or in order.
        /// </summary>
        public virtual ObjectResult<f_BK_ReportDashboard_Admin_kd_Result> f_BK_ReportDashboard_Admin_kd(string programCode, string regionCode, string networkCode, Nullable<int> startRow, Nullable<int> endRow, string order, string sort)
        {
            // The two-argument ObjectParameter constructor infers the type from the value, but a
            // null value carries no type. The null branch therefore names typeof(string)
            // explicitly, and the parameter is created with no value, which reaches the function
            // as a database null. Entity Framework matches the names given here, such as
            // "ProgramCode", against the function import's parameters.
            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));
    
            // For a Nullable<int>, HasValue chooses the branch. In the value branch the boxed int
            // is passed, so ObjectParameter sees type int. The null branch states typeof(int) so
            // that the parameter's type stays int whether or not a value is supplied.
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            var orderParameter = order != null ?
                new ObjectParameter("Order", order) :
                new ObjectParameter("Order", typeof(string));
    
            var sortParameter = sort != null ?
                new ObjectParameter("Sort", sort) :
                new ObjectParameter("Sort", typeof(string));
    
            // ExecuteFunction<T> runs the function as soon as it is called and returns an
            // ObjectResult that reads rows from an open data reader while it is enumerated. It can
            // be enumerated only once, so a caller that needs the rows twice must copy them first,
            // for example with ToList. Each row is materialized into the result type according to
            // the function import's result mapping.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<f_BK_ReportDashboard_Admin_kd_Result>("f_BK_ReportDashboard_Admin_kd", programCodeParameter, regionCodeParameter, networkCodeParameter, startRowParameter, endRowParameter, orderParameter, sortParameter);
        }
    
        /// <summary>
        /// Unlike the dashboard wrappers around it, this one takes no networkCode argument and
        /// returns int. The non-generic ExecuteFunction returns the number of rows the command
        /// reports as affected, not result rows, so any rows the function selects never reach the
        /// caller. Null arguments become typed null parameters exactly as in
        /// f_BK_ReportDashboard_Admin_kd.
        /// </summary>
        public virtual int f_BK_ReportDashboard_Admin_Temp(string programCode, string regionCode, Nullable<int> startRow, Nullable<int> endRow, string order, string sort)
        {
            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));
    
            // If both startRow and endRow are null, the function receives two int-typed nulls, and
            // what that means is decided inside the database function, not here.
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            var orderParameter = order != null ?
                new ObjectParameter("Order", order) :
                new ObjectParameter("Order", typeof(string));
    
            var sortParameter = sort != null ?
                new ObjectParameter("Sort", sort) :
                new ObjectParameter("Sort", typeof(string));
    
            // Six parameters are sent here, one fewer than the dashboard wrappers, because
            // NetworkCode is absent. The function import in the model must accept exactly this set
            // of names for the call to succeed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("f_BK_ReportDashboard_Admin_Temp", programCodeParameter, regionCodeParameter, startRowParameter, endRowParameter, orderParameter, sortParameter);
        }
    
        /// <summary>
        /// Argument handling and result behaviour are the same as in f_BK_ReportDashboard_Admin_kd.
        /// Only the function name and the row type f_BK_ReportDashboard_Admin1_Result differ, so a
        /// change to the null-to-typed-parameter pattern has to be repeated in each copy.
        /// </summary>
        public virtual ObjectResult<f_BK_ReportDashboard_Admin1_Result> f_BK_ReportDashboard_Admin1(string programCode, string regionCode, string networkCode, Nullable<int> startRow, Nullable<int> endRow, string order, string sort)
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
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            var orderParameter = order != null ?
                new ObjectParameter("Order", order) :
                new ObjectParameter("Order", typeof(string));
    
            var sortParameter = sort != null ?
                new ObjectParameter("Sort", sort) :
                new ObjectParameter("Sort", typeof(string));
    
            // The returned ObjectResult streams f_BK_ReportDashboard_Admin1_Result rows only while
            // it is being enumerated. Disposing this context before reading the rows closes the
            // connection the reader depends on.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<f_BK_ReportDashboard_Admin1_Result>("f_BK_ReportDashboard_Admin1", programCodeParameter, regionCodeParameter, networkCodeParameter, startRowParameter, endRowParameter, orderParameter, sortParameter);
        }
    
        /// <summary>
        /// This is another copy of the seven-argument dashboard wrapper that returns
        /// f_BK_ReportDashboard_Admin2_Result rows. Nulls are converted in the same way, and the
        /// paging values are not checked.
        /// </summary>
        public virtual ObjectResult<f_BK_ReportDashboard_Admin2_Result> f_BK_ReportDashboard_Admin2(string programCode, string regionCode, string networkCode, Nullable<int> startRow, Nullable<int> endRow, string order, string sort)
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
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));
    
            var orderParameter = order != null ?
                new ObjectParameter("Order", order) :
                new ObjectParameter("Order", typeof(string));
    
            var sortParameter = sort != null ?
                new ObjectParameter("Sort", sort) :
                new ObjectParameter("Sort", typeof(string));
    
            // The function name string must match the import in the model exactly, because it is
            // the only thing that separates this call from the other dashboard wrappers.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<f_BK_ReportDashboard_Admin2_Result>("f_BK_ReportDashboard_Admin2", programCodeParameter, regionCodeParameter, networkCodeParameter, startRowParameter, endRowParameter, orderParameter, sortParameter);
        }
    
        /// <summary>
        /// Same shape as the other dashboard imports, returning
        /// f_BK_ReportDashboard_galroria_Result rows.
        /// </summary>
        public virtual ObjectResult<f_BK_ReportDashboard_galroria_Result> f_BK_ReportDashboard_galroria(string programCode, string regionCode, string networkCode, Nullable<int> startRow, Nullable<int> endRow, string order, string sort)
        {
            // ProgramCode, RegionCode and NetworkCode are passed exactly as given, including empty
            // strings. Only null turns into a database null, so the function may treat an empty
            // string and null differently.
            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));
    
            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));
    
            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));
    
            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));
    
            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("endRow", endRow) :
                new ObjectParameter("endRow", typeof(int));
    
            var orderParameter = order != null ?
                new ObjectParameter("Order", order) :
                new ObjectParameter("Order", typeof(string));
    
            var sortParameter = sort != null ?
                new ObjectParameter("Sort", sort) :
                new ObjectParameter("Sort", typeof(string));
    
            // Like the other generic wrappers, this returns rows that can be read once and only
            // while this context and its connection are still open.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<f_BK_ReportDashboard_galroria_Result>("f_BK_ReportDashboard_galroria", programCodeParameter, regionCodeParameter, networkCodeParameter, startRowParameter, endRowParameter, orderParameter, sortParameter);
        }
    
        /// <summary>
        /// Runs the database function with a date range, three code filters, a user id and a
        /// grouping value. It returns the affected-row count from the non-generic ExecuteFunction,
        /// not any rows. The parameter names are written in lower camel case, unlike the dashboard
        /// wrappers above. For example, passing a startDate with a value and a null endDate sends a
        /// set start and a DateTime-typed null end, and no check is made that startDate comes
        /// before endDate.
        /// </summary>
        public virtual int f_BK_RtgTran_Inventory_Get(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programCode, string regionCode, string networkCode, Nullable<short> userId, Nullable<int> grouping)
        {
            // The DateTime value is passed with its time of day intact. The wrapper does not cut
            // it down to a date, so a caller who wants whole days must pass midnight values
            // itself.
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
    
            // Because userId is a short, its range is -32768 to 32767. The null branch uses
            // typeof(short), so the parameter stays Int16 whether or not a value is given.
            var userIdParameter = userId.HasValue ?
                new ObjectParameter("userId", userId) :
                new ObjectParameter("userId", typeof(short));
    
            // The grouping integer passes through unchanged, and no range is enforced here.
            // Whatever values the function accepts are decided in the database.
            var groupingParameter = grouping.HasValue ?
                new ObjectParameter("grouping", grouping) :
                new ObjectParameter("grouping", typeof(int));
    
            // Any rows the function selects are dropped by the non-generic call, and only the
            // affected-row count comes back to the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("f_BK_RtgTran_Inventory_Get", startDateParameter, endDateParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, userIdParameter, groupingParameter);
        }
    
        /// <summary>
        /// Arguments and their conversion are identical to f_BK_RtgTran_Inventory_Get; only the
        /// function name passed to ExecuteFunction differs. If the parameter list changes, both
        /// wrappers must be changed together.
        /// </summary>
        public virtual int f_BK_RtgTran_Inventory_Get_temp(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programCode, string regionCode, string networkCode, Nullable<short> userId, Nullable<int> grouping)
        {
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
    
            var groupingParameter = grouping.HasValue ?
                new ObjectParameter("grouping", grouping) :
                new ObjectParameter("grouping", typeof(int));
    
            // Here too the result is a row count, not data, so callers cannot read a result set
            // from this function through this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("f_BK_RtgTran_Inventory_Get_temp", startDateParameter, endDateParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, userIdParameter, groupingParameter);
        }
    
        /// <summary>
        /// This is a third wrapper with the same seven arguments and the same typed-null handling
        /// as f_BK_RtgTran_Inventory_Get. It differs only in the function name it executes.
        /// </summary>
        public virtual int f_BK_RtgTran_Inventory_Get_test1(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string programCode, string regionCode, string networkCode, Nullable<short> userId, Nullable<int> grouping)
        {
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
    
            var groupingParameter = grouping.HasValue ?
                new ObjectParameter("grouping", grouping) :
                new ObjectParameter("grouping", typeof(int));
    
            // Entity Framework finds the function by this name in the context's default container.
            // A name with no matching function import fails at run time, not at compile time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("f_BK_RtgTran_Inventory_Get_test1", startDateParameter, endDateParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, userIdParameter, groupingParameter);
        }
    }
}
