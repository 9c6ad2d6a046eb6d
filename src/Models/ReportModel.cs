/*
 * Groups the report shapes: ReportModel bundles a page's rows, widget data, grid columns and
 * filter lists; ReloadModel carries rows alone; the other classes hold per-day tracking and
 * segment rows, two-series trend data, curve points and a conversion count.
 */
using System;
using System.Collections.Generic;

namespace Partner.GarreLia.Models
{
    /// <summary>
    /// None of the lists are initialised here, so each one stays null until a caller assigns it.
    /// </summary>
    public class ReportModel
    {
        public List<FinalReportModel> Data { get; set; }
        public MetricModelVW WidgetData { get; set; }
        public List<ColModel> colModel { get; set; }
        public List<DropDownModel> RegionList { get; set; }
        public List<DropDownModel> CampaignList { get; set; }
        public List<ChannelsModel> ChannelList { get; set; }
        public int ReportGrouping { get; set; }
        public string Report { get; set; }
        public int CurrentId { get; set; }
        public int UserId { get; set; }


    }
    /// <summary>
    /// Holds only the rows list, so a reload carries data without column or filter definitions.
    /// </summary>
    public class ReloadModel
    {
        public List<FinalReportModel> rows { get; set; }

    }
    /// <summary>
    /// Describes one grid column; ReportType and ChannelId tag the report and channel the column
    /// belongs to, and Order sets its place among the columns.
    /// </summary>
    public class ColModel
    {

        public string ReportType { get; set; }
        public int ChannelId { get; set; }
        public string name { get; set; }
        public string index { get; set; }
        public string label { get; set; }
        public int width { get; set; }
        public string align { get; set; }
        public bool key { get; set; }
        public bool hidden { get; set; }
        public int Order { get; set; }

    }
    public class SegmentModel
    {
        public DateTime ReportDate { get; set; }
        public string ProgramName { get; set; }
        public int Home { get; set; }
        public int Category { get; set; }
        public int Product { get; set; }
        public int Basket { get; set; }
        public int Checkout { get; set; }
        public decimal Amount { get; set; }
        public decimal Average { get; set; }
    }
    /// <summary>
    /// The count fields are whole Int32 values, while the two commission fields are decimal.
    /// </summary>
    public class TrackingDto
    {
        public DateTime ReportDate { get; set; }
        public Int32 ID { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Int32 Impression { get; set; }
        public Int32 AdImpression { get; set; }
        public Int32 Click { get; set; }
        public Int32 ClickSale { get; set; }
        public Int32 Sale { get; set; }
        public Int32 ViewSale { get; set; }
        public decimal SaleCommission { get; set; }
        public decimal SubIdSaleCommission { get; set; }

        public Int32 Product { get; set; }
        public Int32 Basket { get; set; }
        public Int32 Checkout { get; set; }
    }

   

    /// <summary>
    /// FYData and SYData are parallel double series over categories, and HasData is a separate flag
    /// that is not computed from the lists, so callers must set it.
    /// </summary>
    public class TrendModel {
        public bool HasData { get; set; }
        public List<double> FYData { get; set; }
        public List<double> SYData { get; set; }
        public List<string> categories { get; set; }
        public string FYName { get; set; }
        public string SYName { get; set; }
        public string CurSymbol { get; set; }

    }
    /// <summary>
    /// Unlike TrendModel, categories and data are int lists, and MaxX and MaxY are set by callers,
    /// not derived from the lists.
    /// </summary>
    public class CurveModel
    {
        public string FYName { get; set; }
        public string SYName { get; set; }
        public int MaxX { get; set; }
        public int MaxY { get; set; }
        public List<int> categories { get; set; }
        public List<int> data { get; set; }
       
    }


    /// <summary>
    /// Pairs an integer Count with an integer ConversionTime, and no time unit is fixed here.
    /// </summary>
    public class ConversionModel
    {
        public int Count { get; set; }
        public int ConversionTime { get; set; }
    }
}
