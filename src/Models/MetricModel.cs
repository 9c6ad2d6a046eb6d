using System;

namespace Partner.GarreLia.Models
{
    /// <summary>
    /// Summed tracking figures of one day, campaign or region, as the repository and the report
    /// server rows are read into it.
    /// </summary>
    public class MetricModel
    {
        public DateTime ReportDate { get; set; }
        public DateTime DateKey { get; set; }
        public string RegionCode { get; set; }
        public string ProgramCode { get; set; }
        public string ProgramName { get; set; }
        public string Program { get; set; }
        public string NetworkCode { get; set; }
        public string CurrencyCode { get; set; }
        public string SalesCatName { get; set; }
        public string ImageKey { get; set; }
        public int Impression { get; set; }
        public int Click { get; set; }
        public int Sale { get; set; }
        public int Basket { get; set; }
        public int Product { get; set; }
        public int Checkout { get; set; }
        public int ClickSale { get; set; }
        public int ViewSale { get; set; }
        public int Audience { get; set; }
        public int Sale_Ex_Curr_Rate { get; set; }
        public decimal SaleCommission { get; set; }
        public decimal PostClick { get; set; }
        public decimal PostView { get; set; }
        public decimal ValueOrder { get; set; }
        public decimal CTR { get; set; }
        public decimal CR { get; set; }
        public decimal Cost { get; set; }
        public decimal FC { get; set; }
        public decimal CPM { get; set; }
    }

    /// <summary>
    /// MetricModel formatted for display; "NA" where there is no data.
    /// </summary>
    public class MetricModelVW
    {
        public string Basket { get; set; }
        public string Checkout { get; set; }
        public string Click { get; set; }
        public string ClickSale { get; set; }
        public string CR { get; set; }
        public string CTR { get; set; }
        public string FC { get; set; }
        public string Impression { get; set; }
        public string PostClick { get; set; }
        public string PostView { get; set; }
        public string Product { get; set; }
        public string Sale { get; set; }
        public string SaleCommission { get; set; }
        public string ValueOrder { get; set; }
        public string ViewSale { get; set; }
        public string Audience { get; set; }
        public string PeriodType { get; set; }
    }

    public class MapModel
    {
        public string CSVFile { get; set; }
        public string CurSymbol { get; set; }
        public string Label { get; set; }
        public string PeriodType { get; set; }
        public int Max { get; set; }
        public int Min { get; set; }
        public double sClass { get; set; }
        public double tClass { get; set; }
        public double frClass { get; set; }
    }

    public class GoogleDataModel
    {
    }

    public class GAModel
    {
    }
}
