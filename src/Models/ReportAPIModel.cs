using System;

namespace Partner.GarreLia.Models
{
    /// <summary>
    /// A row of the report server's answers (channel reports, sales, inventory, commission).
    /// </summary>
    public class ReportAPIModel
    {
        /// <summary>
        /// Date is not nullable, so a row whose report gives no date holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime Date { get; set; }
        public string Name { get; set; }
        public string ProgramCode { get; set; }
        public string ProgramName { get; set; }
        public string RegionCode { get; set; }
        public string RegionName { get; set; }
        public string NetworkCode { get; set; }
        public string DomainName { get; set; }
        public string IPCountry { get; set; }
        /// <summary>
        /// The counts and amounts from here on are nullable, so a figure a report does not fill
        /// stays null instead of 0. Enumerable.Sum over such values skips the nulls.
        /// </summary>
        public int? PlacementId { get; set; }
        public int? Impression { get; set; }
        public int? TotalClicks { get; set; }
        public int? Click { get; set; }
        public int? PostClickSales { get; set; }
        public int? PostViewSale { get; set; }
        public int? ClickSale { get; set; }
        public int? ViewSale { get; set; }
        /// <summary>
        /// Sale, Sales and TotalSales are three separate properties, so a value set under one name
        /// is not seen under the others.
        /// </summary>
        public int? Sale { get; set; }
        public int? Sales { get; set; }
        public int? TotalSales { get; set; }
        public int? ClientSales { get; set; }
        public decimal? CommissionValue { get; set; }
        public decimal? ClientCommission { get; set; }
        public decimal? OrderValue { get; set; }
        public string CommissionCurrency { get; set; }
        public string CovertedCurrency { get; set; }
        public string CommissionType { get; set; }
        public string OrderId { get; set; }
        public string ConversionTime { get; set; }
        public bool? isLocalcurrency { get; set; }
        /// <summary>
        /// ReportType is a nullable bool, so it can hold only true, false or null.
        /// </summary>
        public bool? ReportType { get; set; }
    }

    public class DropDownAPIModel
    {
        public string ProgramCode { get; set; }
        public string ProgramName { get; set; }
        public string RegionCode { get; set; }
        public string RegionName { get; set; }
        public string Referral { get; set; }
    }

    /// <summary>
    /// The flags are plain bools, so any flag that is never set reads as false.
    /// </summary>
    public class MenuSetting
    {
        public int TargetType { get; set; }
        public bool Analytic { get; set; }
        public bool Inventory { get; set; }
        public bool Sales { get; set; }
        public bool ViewSale { get; set; }
        public bool Commission { get; set; }
    }

    public class CommissionAPIModel
    {
        public string ProgramName { get; set; }
        public string RegionName { get; set; }
        public string CommissionType { get; set; }
        public string CurCode { get; set; }
        public bool Fixed { get; set; }
        public decimal? CommissionValue { get; set; }
        /// <summary>
        /// DateUpdated is not nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime DateUpdated { get; set; }
    }

    public class AudienceReportAPI
    {
        /// <summary>
        /// AddedDate is a string, so it is not parsed or checked as a date here.
        /// </summary>
        public string AddedDate { get; set; }
        public int Home { get; set; }
        public int Basket { get; set; }
        public int Category { get; set; }
        public int Checkout { get; set; }
        public int Product { get; set; }
    }
}
