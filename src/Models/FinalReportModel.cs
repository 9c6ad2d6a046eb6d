using System;

namespace Partner.GarreLia.Models
{
    /// <summary>
    /// One row of a report table, with its figures already formatted as text.
    /// </summary>
    public class FinalReportModel
    {
        public int ID { get; set; }
        public int MainId { get; set; }
        public int ParentId { get; set; }
        public int Level { get; set; }
        public int ClicksComputed { get; set; }
        public int ImpressionComputed { get; set; }
        public int v_ClicksComputed { get; set; }
        public decimal v_CTRComputed { get; set; }
        public DateTime DateSorting { get; set; }
        public string Name { get; set; }
        public string Impression { get; set; }
        public string Clicks { get; set; }
        public string CR { get; set; }
        public string VTR { get; set; }
        public string CTR { get; set; }
        public string PCSale { get; set; }
        public string PVSale { get; set; }
        public string TotalSales { get; set; }
        public string Sales { get; set; }
        public string CommissionType { get; set; }
        public string CommissionValue { get; set; }
        public string Cost { get; set; }
        public string CommissionCurrency { get; set; }
        public string CostCurrency { get; set; }
        public string FilterCode { get; set; }
        public string Date { get; set; }
        public string DateSort { get; set; }
        public string ProgramName { get; set; }
        public string RegionName { get; set; }
        public string OrderId { get; set; }
        public string Amount { get; set; }
        public string TimeToConversion { get; set; }
        public string Commission { get; set; }
        public string CustomerType { get; set; }
        public string Domain { get; set; }
        public string PlacementId { get; set; }
        public string IPCountry { get; set; }
        public string v_Clicks { get; set; }
        public string v_CTR { get; set; }
        public string FirstGroup { get; set; }
        public string FirstGroupCode { get; set; }
        public string SubId { get; set; }
        public string CouponCode { get; set; }
    }

    /// <summary>
    /// One row of a stored procedure report, before it is formatted.
    /// </summary>
    public class ReportDtoModel
    {
        public string ID { get; set; }
        public DateTime Date { get; set; }
        public int Impression { get; set; }
        public int Clicks { get; set; }
        public int Sale { get; set; }
        public int PVSale { get; set; }
        public int PCSale { get; set; }
        public int TotalSales { get; set; }
        public int level { get; set; }
        public int TimeToConversion { get; set; }
        public decimal CTR { get; set; }
        public decimal CR { get; set; }
        public decimal VTR { get; set; }
        public decimal CommissionValue { get; set; }
        public decimal Cost { get; set; }
        public decimal Amount { get; set; }
        public decimal Commission { get; set; }
        public string CommissionCurrency { get; set; }
        public string CommissionType { get; set; }
        public string CostCurrency { get; set; }
        public string PId { get; set; }
        public string SId { get; set; }
        public string TId { get; set; }
        public string ProgramName { get; set; }
        public string RegionName { get; set; }
        public string SubId { get; set; }
        public string OrderId { get; set; }
        public string CustomerType { get; set; }
        public string GroupType { get; set; }
        public string ParentID { get; set; }
    }
}
