/*
 * Exposes database stored functions as typed C# methods on the Entity Framework context
 * RetargetingReportEntities. Each method turns its arguments into named ObjectParameter objects.
 * It then hands them to ObjectContext.ExecuteFunction, which it reaches by casting the DbContext
 * to IObjectContextAdapter. A null argument becomes a typed parameter with no value, so the
 * database receives NULL. Methods returning int give back ExecuteFunction's affected-row count;
 * methods returning ObjectResult give a result that can be enumerated only once.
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
        /// Runs GetUnApprovedReferrals2 with a start date, publisher id, day count and a
        /// StartRow/EndRow pair, and returns ExecuteFunction's affected-row count, not a result
        /// set. The row bounds are forwarded unchecked, so a StartRow above EndRow reaches the
        /// database as given.
        /// </summary>
        public virtual int GetUnApprovedReferrals2(Nullable<System.DateTime> startDate, Nullable<int> publisherId, Nullable<int> totalDays, Nullable<int> startRow, Nullable<int> endRow)
        {

            // HasValue picks the branch. With a value, the parameter is built from it; without
            // one, the typeof(System.DateTime) form gives a typed parameter whose value is null,
            // which is sent as NULL. Every argument below follows the same pattern.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));


            var publisherIdParameter = publisherId.HasValue ?
                new ObjectParameter("PublisherId", publisherId) :
                new ObjectParameter("PublisherId", typeof(int));


            var totalDaysParameter = totalDays.HasValue ?
                new ObjectParameter("TotalDays", totalDays) :
                new ObjectParameter("TotalDays", typeof(int));


            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));


            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));


            // The quoted names such as "StartDate" must match the function import's parameter
            // names in the model. A changed string breaks the call at run time, not at compile
            // time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetUnApprovedReferrals2", startDateParameter, publisherIdParameter, totalDaysParameter, startRowParameter, endRowParameter);
        }
        /// <summary>
        /// Has the same shape as GetUnApprovedReferrals2 with an extra ReportDate, so the function
        /// gets both a start date and a report date, and either may be null on its own. Returns
        /// only the affected-row count.
        /// </summary>
        public virtual int GetUnattributedTraffic(Nullable<System.DateTime> startDate, Nullable<System.DateTime> reportDate, Nullable<int> publisherId, Nullable<int> totalDays, Nullable<int> startRow, Nullable<int> endRow)
        {

            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));


            var reportDateParameter = reportDate.HasValue ?
                new ObjectParameter("ReportDate", reportDate) :
                new ObjectParameter("ReportDate", typeof(System.DateTime));


            var publisherIdParameter = publisherId.HasValue ?
                new ObjectParameter("PublisherId", publisherId) :
                new ObjectParameter("PublisherId", typeof(int));


            var totalDaysParameter = totalDays.HasValue ?
                new ObjectParameter("TotalDays", totalDays) :
                new ObjectParameter("TotalDays", typeof(int));


            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));


            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));


            // Six parameters are sent. For example, a call with reportDate null and the rest set
            // sends five values plus a NULL ReportDate.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetUnattributedTraffic", startDateParameter, reportDateParameter, publisherIdParameter, totalDaysParameter, startRowParameter, endRowParameter);
        }
        /// <summary>
        /// Sends a program name and code to GetUpadateMaster and returns the affected-row count.
        /// String arguments are tested with != null rather than HasValue, so an empty string is
        /// sent as an empty value, not as NULL.
        /// </summary>
        public virtual int GetUpadateMaster(string programName, string programCode)
        {

            var programNameParameter = programName != null ?
                new ObjectParameter("ProgramName", programName) :
                new ObjectParameter("ProgramName", typeof(string));


            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetUpadateMaster", programNameParameter, programCodeParameter);
        }
        /// <summary>
        /// The only method here whose results map onto a row type:
        /// ExecuteFunction&lt;Impression_Details_Get_Result&gt; turns each returned row into that
        /// complex type. The ObjectResult reads from the open data reader and can be enumerated
        /// once, so callers needing two passes should copy it with ToList() first.
        /// </summary>
        public virtual ObjectResult<Impression_Details_Get_Result> Impression_Details_Get(string programCode, string regionCode, string networkCode, Nullable<System.DateTime> impressionDate, Nullable<int> startRow, Nullable<int> endRow)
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


            var impressionDateParameter = impressionDate.HasValue ?
                new ObjectParameter("ImpressionDate", impressionDate) :
                new ObjectParameter("ImpressionDate", typeof(System.DateTime));


            var startRowParameter = startRow.HasValue ?
                new ObjectParameter("StartRow", startRow) :
                new ObjectParameter("StartRow", typeof(int));


            var endRowParameter = endRow.HasValue ?
                new ObjectParameter("EndRow", endRow) :
                new ObjectParameter("EndRow", typeof(int));


            // The mapping from columns to Impression_Details_Get_Result properties comes from the
            // function import in the model, not from this code.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Impression_Details_Get_Result>("Impression_Details_Get", programCodeParameter, regionCodeParameter, networkCodeParameter, impressionDateParameter, startRowParameter, endRowParameter);
        }
        /// <summary>
        /// Records an impression through Impression_Insert and returns the affected-row count. It
        /// sends a date, program, region and network codes, a size code, a SubID and an
        /// AdImpression value. SizeCode is a short and AdImpression a byte, so callers must narrow
        /// wider values themselves; for example, an int 300 cannot become an AdImpression, because
        /// a byte holds only 0 to 255.
        /// </summary>
        public virtual int Impression_Insert(Nullable<System.DateTime> impressionDate, string programCode, string regionCode, string networkCode, Nullable<short> sizeCode, string subID, Nullable<byte> adImpression)
        {

            var impressionDateParameter = impressionDate.HasValue ?
                new ObjectParameter("ImpressionDate", impressionDate) :
                new ObjectParameter("ImpressionDate", typeof(System.DateTime));


            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));


            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));


            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));


            var sizeCodeParameter = sizeCode.HasValue ?
                new ObjectParameter("SizeCode", sizeCode) :
                new ObjectParameter("SizeCode", typeof(short));


            var subIDParameter = subID != null ?
                new ObjectParameter("SubID", subID) :
                new ObjectParameter("SubID", typeof(string));


            var adImpressionParameter = adImpression.HasValue ?
                new ObjectParameter("AdImpression", adImpression) :
                new ObjectParameter("AdImpression", typeof(byte));


            // Seven parameters are sent. For example, Impression_Insert(date, "P1", "R1", "N1", 1,
            // null, 1) sends SubID as a typed NULL string and the rest as given.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Impression_Insert", impressionDateParameter, programCodeParameter, regionCodeParameter, networkCodeParameter, sizeCodeParameter, subIDParameter, adImpressionParameter);
        }
        /// <summary>
        /// Passes a date, a cost and a revenue decimal to InserClientDetails and returns the
        /// affected-row count. Neither amount is rounded here; any precision limit belongs to the
        /// database parameter.
        /// </summary>
        public virtual int InserClientDetails(Nullable<System.DateTime> date_In, Nullable<decimal> cost, Nullable<decimal> revennu)
        {

            // "Date_In" and "Revennu" are the function import's spellings: the C# parameter names
            // can change freely, but the quoted strings must stay.
            var date_InParameter = date_In.HasValue ?
                new ObjectParameter("Date_In", date_In) :
                new ObjectParameter("Date_In", typeof(System.DateTime));


            var costParameter = cost.HasValue ?
                new ObjectParameter("Cost", cost) :
                new ObjectParameter("Cost", typeof(decimal));


            var revennuParameter = revennu.HasValue ?
                new ObjectParameter("Revennu", revennu) :
                new ObjectParameter("Revennu", typeof(decimal));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InserClientDetails", date_InParameter, costParameter, revennuParameter);
        }
        /// <summary>
        /// Calls Insert_AM_Programs with no parameters and returns the affected-row count.
        /// </summary>
        public virtual int Insert_AM_Programs()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Insert_AM_Programs");
        }
        /// <summary>
        /// Sends a network name and code to Insert_NetworkMaster and returns the function's
        /// single-column results as nullable ints, so a NULL in that column comes back as null. The
        /// ObjectResult must be enumerated, for example with FirstOrDefault(), to read the value,
        /// and only once.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> Insert_NetworkMaster(string networkName, string networkCode)
        {

            var networkNameParameter = networkName != null ?
                new ObjectParameter("NetworkName", networkName) :
                new ObjectParameter("NetworkName", typeof(string));


            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));


            // Name comes before code here, and both are strings, so a caller who swaps them gets
            // no compiler error and the two values are sent under each other's names.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("Insert_NetworkMaster", networkNameParameter, networkCodeParameter);
        }
        /// <summary>
        /// Passes a start date, end date and publisher id to Insert_PublisherPaymentDetails and
        /// returns the affected-row count. Its quoted parameter names are lower-case ("startdate",
        /// "enddate", "publisherId"), unlike the other methods, and must be kept as written.
        /// Nothing here checks that startdate precedes enddate.
        /// </summary>
        public virtual int Insert_PublisherPaymentDetails(Nullable<System.DateTime> startdate, Nullable<System.DateTime> enddate, Nullable<int> publisherId)
        {

            var startdateParameter = startdate.HasValue ?
                new ObjectParameter("startdate", startdate) :
                new ObjectParameter("startdate", typeof(System.DateTime));


            var enddateParameter = enddate.HasValue ?
                new ObjectParameter("enddate", enddate) :
                new ObjectParameter("enddate", typeof(System.DateTime));


            var publisherIdParameter = publisherId.HasValue ?
                new ObjectParameter("publisherId", publisherId) :
                new ObjectParameter("publisherId", typeof(int));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Insert_PublisherPaymentDetails", startdateParameter, enddateParameter, publisherIdParameter);
        }
        /// <summary>
        /// Sends a report date, an integer report time, program name, region code and checkout
        /// count to InsertAudienceCheckout, and returns the nullable int values the function
        /// yields. Unlike most methods here, it takes a program name rather than a program code.
        /// ReportTime is a plain int, not a TimeSpan.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> InsertAudienceCheckout(Nullable<System.DateTime> reportDate, Nullable<int> reportTime, string programName, string regionCode, Nullable<int> checkoutCount)
        {

            var reportDateParameter = reportDate.HasValue ?
                new ObjectParameter("ReportDate", reportDate) :
                new ObjectParameter("ReportDate", typeof(System.DateTime));


            var reportTimeParameter = reportTime.HasValue ?
                new ObjectParameter("ReportTime", reportTime) :
                new ObjectParameter("ReportTime", typeof(int));


            var programNameParameter = programName != null ?
                new ObjectParameter("ProgramName", programName) :
                new ObjectParameter("ProgramName", typeof(string));


            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));


            var checkoutCountParameter = checkoutCount.HasValue ?
                new ObjectParameter("CheckoutCount", checkoutCount) :
                new ObjectParameter("CheckoutCount", typeof(int));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("InsertAudienceCheckout", reportDateParameter, reportTimeParameter, programNameParameter, regionCodeParameter, checkoutCountParameter);
        }
        /// <summary>
        /// Forwards sixteen campaign request fields to InsertCampaignSetupRequest and returns the
        /// affected-row count. DailyBudget, Rate and FrequencyCap arrive as strings and are not
        /// parsed here, so text such as "abc" reaches the database unchanged.
        /// </summary>
        public virtual int InsertCampaignSetupRequest(string name, string companyName, string contactNumber, string emailAdd, Nullable<bool> prosp, Nullable<bool> rTG, Nullable<bool> brand, string channelId, string dailyBudget, string rate, string region, string frequencyCap, string webSite, string banner, string paypalEmail, string billingAddress)
        {

            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));


            var companyNameParameter = companyName != null ?
                new ObjectParameter("CompanyName", companyName) :
                new ObjectParameter("CompanyName", typeof(string));


            var contactNumberParameter = contactNumber != null ?
                new ObjectParameter("ContactNumber", contactNumber) :
                new ObjectParameter("ContactNumber", typeof(string));


            var emailAddParameter = emailAdd != null ?
                new ObjectParameter("EmailAdd", emailAdd) :
                new ObjectParameter("EmailAdd", typeof(string));


            // For the nullable bools, false still takes the first branch because HasValue is true.
            // Only null produces the typeof(bool) parameter, so NULL and false reach the database
            // as different values.
            var prospParameter = prosp.HasValue ?
                new ObjectParameter("Prosp", prosp) :
                new ObjectParameter("Prosp", typeof(bool));


            var rTGParameter = rTG.HasValue ?
                new ObjectParameter("RTG", rTG) :
                new ObjectParameter("RTG", typeof(bool));


            var brandParameter = brand.HasValue ?
                new ObjectParameter("Brand", brand) :
                new ObjectParameter("Brand", typeof(bool));


            var channelIdParameter = channelId != null ?
                new ObjectParameter("ChannelId", channelId) :
                new ObjectParameter("ChannelId", typeof(string));


            var dailyBudgetParameter = dailyBudget != null ?
                new ObjectParameter("DailyBudget", dailyBudget) :
                new ObjectParameter("DailyBudget", typeof(string));


            var rateParameter = rate != null ?
                new ObjectParameter("Rate", rate) :
                new ObjectParameter("Rate", typeof(string));


            var regionParameter = region != null ?
                new ObjectParameter("Region", region) :
                new ObjectParameter("Region", typeof(string));


            var frequencyCapParameter = frequencyCap != null ?
                new ObjectParameter("FrequencyCap", frequencyCap) :
                new ObjectParameter("FrequencyCap", typeof(string));


            var webSiteParameter = webSite != null ?
                new ObjectParameter("WebSite", webSite) :
                new ObjectParameter("WebSite", typeof(string));


            var bannerParameter = banner != null ?
                new ObjectParameter("Banner", banner) :
                new ObjectParameter("Banner", typeof(string));


            var paypalEmailParameter = paypalEmail != null ?
                new ObjectParameter("PaypalEmail", paypalEmail) :
                new ObjectParameter("PaypalEmail", typeof(string));


            var billingAddressParameter = billingAddress != null ?
                new ObjectParameter("BillingAddress", billingAddress) :
                new ObjectParameter("BillingAddress", typeof(string));


            // With sixteen positional arguments, neighbouring strings such as webSite and banner
            // can be swapped by a caller without a compiler error. Each parameter in this list
            // matches one in the signature, in the same order.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertCampaignSetupRequest", nameParameter, companyNameParameter, contactNumberParameter, emailAddParameter, prospParameter, rTGParameter, brandParameter, channelIdParameter, dailyBudgetParameter, rateParameter, regionParameter, frequencyCapParameter, webSiteParameter, bannerParameter, paypalEmailParameter, billingAddressParameter);
        }
        /// <summary>
        /// Sends five string contact fields to InsertClientRequest and returns the affected-row
        /// count. A null argument sends NULL, and an empty string is sent as is.
        /// </summary>
        public virtual int InsertClientRequest(string name, string companyName, string emailId, string phone, string website)
        {

            var nameParameter = name != null ?
                new ObjectParameter("Name", name) :
                new ObjectParameter("Name", typeof(string));


            var companyNameParameter = companyName != null ?
                new ObjectParameter("CompanyName", companyName) :
                new ObjectParameter("CompanyName", typeof(string));


            var emailIdParameter = emailId != null ?
                new ObjectParameter("EmailId", emailId) :
                new ObjectParameter("EmailId", typeof(string));


            var phoneParameter = phone != null ?
                new ObjectParameter("Phone", phone) :
                new ObjectParameter("Phone", typeof(string));


            var websiteParameter = website != null ?
                new ObjectParameter("Website", website) :
                new ObjectParameter("Website", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertClientRequest", nameParameter, companyNameParameter, emailIdParameter, phoneParameter, websiteParameter);
        }
        /// <summary>
        /// Sends a publisher id, hour, end date, user id, network, region and program codes, and
        /// the Fcap and TimeCap integers to InsertDisplayBanner, then returns the affected-row
        /// count. The codes come in network, region, program order, the reverse of
        /// Impression_Insert's, so argument lists copied between the two must be reordered. Keep
        /// the quoted spelling "Publisherid".
        /// </summary>
        public virtual int InsertDisplayBanner(Nullable<int> publisherid, Nullable<int> hour, Nullable<System.DateTime> endDate, Nullable<int> userId, string networkCode, string regionCode, string programCode, Nullable<int> fcap, Nullable<int> timeCap)
        {

            var publisheridParameter = publisherid.HasValue ?
                new ObjectParameter("Publisherid", publisherid) :
                new ObjectParameter("Publisherid", typeof(int));


            var hourParameter = hour.HasValue ?
                new ObjectParameter("Hour", hour) :
                new ObjectParameter("Hour", typeof(int));


            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));


            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));


            var networkCodeParameter = networkCode != null ?
                new ObjectParameter("NetworkCode", networkCode) :
                new ObjectParameter("NetworkCode", typeof(string));


            var regionCodeParameter = regionCode != null ?
                new ObjectParameter("RegionCode", regionCode) :
                new ObjectParameter("RegionCode", typeof(string));


            var programCodeParameter = programCode != null ?
                new ObjectParameter("ProgramCode", programCode) :
                new ObjectParameter("ProgramCode", typeof(string));


            var fcapParameter = fcap.HasValue ?
                new ObjectParameter("Fcap", fcap) :
                new ObjectParameter("Fcap", typeof(int));


            var timeCapParameter = timeCap.HasValue ?
                new ObjectParameter("TimeCap", timeCap) :
                new ObjectParameter("TimeCap", typeof(int));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertDisplayBanner", publisheridParameter, hourParameter, endDateParameter, userIdParameter, networkCodeParameter, regionCodeParameter, programCodeParameter, fcapParameter, timeCapParameter);
        }
        /// <summary>
        /// Records a user id and an IP address string through InsertLoginDetails and returns the
        /// affected-row count. The IP string gets no format check, so any text, including an empty
        /// string, is forwarded unchanged.
        /// </summary>
        public virtual int InsertLoginDetails(Nullable<int> userId, string userIp)
        {

            var userIdParameter = userId.HasValue ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(int));


            var userIpParameter = userIp != null ?
                new ObjectParameter("UserIp", userIp) :
                new ObjectParameter("UserIp", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("InsertLoginDetails", userIdParameter, userIpParameter);
        }
    }
}
