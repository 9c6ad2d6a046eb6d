/*
 * Turns report row lists into HTML table markup for MVC views, returned as MvcHtmlString so Razor
 * emits it without encoding it again. CreateTable is the entry point for grouped reports. Except
 * for the "Commission" type, it builds a header from the visible column definitions, a footer from
 * the rows named "Total" and a tree-structured body from the remaining rows. For "Commission" it
 * builds a region-by-date cross tab: a header of distinct dates and one row per region.
 * CreateAudienceTable is the second entry point and produces a fixed six-column table with no
 * footer.
 */
using Partner.GarreLia.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace Partner.GarreLia.Helpers
{
    /// <summary>
    /// Stateless: every method builds its markup from its arguments alone, so calls can run in any
    /// order and concurrently.
    /// </summary>
    public static class TableHelper
    {
        /// <summary>
        /// The ReportType string decides the table id and which header, footer and body builders
        /// run. Exact, case-sensitive values are compared. Any type other than "Sales" or
        /// "Commission" gets the id "reportTableTree", and the two named types get "reportTable".
        /// The thead, footer and tbody strings are joined in that order, with the footer before the
        /// body. Browsers still lay out a tfoot group below the body rows.
        /// </summary>
        public static MvcHtmlString CreateTable(List<ColModel> col, List<FinalReportModel> report, string ReportType,int groupingCount, int userId)
        {
            TagBuilder tag = new TagBuilder("table");
            if (ReportType != "Sales" && ReportType != "Commission")
            {
                tag.MergeAttribute("class", "table table-bordered");
                tag.MergeAttribute("id", "reportTableTree");
            }
            else
            {
                tag.MergeAttribute("class", "table table-bordered");
                tag.MergeAttribute("id", "reportTable");
            }
            // For "Commission" the header is the distinct dates ordered by DateSorting. Distinct
            // keeps each date's first position. For example, Date/DateSorting pairs (Jan,1),
            // (Feb,2), (Jan,1) give the header [Jan, Feb]. CreateTableEntryCommission computes its
            // column list with the same expression, which keeps header cells and body cells
            // aligned.
            var thead = ReportType!= "Commission" ? CreateTableHeaders(col, ReportType) : CreateTableHeadersCommission(report.OrderBy(x => x.DateSorting).Select(x => x.Date).Distinct().ToList(), ReportType);
            // Rows are split on Name == "Total": those rows go only to the footer, and all others
            // go to the body. Commission tables get no footer at all.
            var footer = ReportType != "Commission" ? CreateTableFooter(col, report.Where(x => x.Name == "Total").ToList(), ReportType, groupingCount, userId) : "";
            // The Commission body receives the whole report list with no "Total" split, so every
            // row there counts toward the cross tab.
            var tbody = ReportType != "Commission"? CreateTableEntry(col, report.Where(x => x.Name != "Total").ToList(), ReportType, groupingCount): CreateTableEntryCommission(report, ReportType, groupingCount);
            
            tag.InnerHtml = thead + footer + tbody;

            return new MvcHtmlString(tag.ToString());
        }
        /// <summary>
        /// Uses the same "reportTable" id as Sales and Commission tables. The header and body come
        /// from fixed six-column builders whose column order must match.
        /// </summary>
        public static MvcHtmlString CreateAudienceTable(List<AudienceReport> report)
        {
            TagBuilder tag = new TagBuilder("table");
            tag.MergeAttribute("class", "table table-bordered");
            tag.MergeAttribute("id", "reportTable");
            String thead = CreateAudienceHeader();
            String tbody = CreateAudienceEntry(report);
            tag.InnerHtml = thead + tbody;
           

            return new MvcHtmlString(tag.ToString());
        }

        /// <summary>
        /// Writes one footer row per total row, ordered by MainId. It uses the same column filter
        /// and Order sort as the body, so footer cells line up with body cells. Values are written
        /// as plain right-aligned cells with no tree classes or sub-header styling. The count and
        /// userId parameters are accepted but not read here.
        /// </summary>
        private static string CreateTableFooter(List<ColModel> col, List<FinalReportModel> report, string ReportType, int count, int userId)
        {
            TagBuilder tfoot = new TagBuilder("tfoot");
            StringBuilder sbFoot = new StringBuilder();
            foreach (var item in report.OrderBy(m => m.MainId))
            {
                TagBuilder tagRow = new TagBuilder("tr");
                StringBuilder cols = new StringBuilder();
                // Columns with hidden == true are skipped. A visible column whose index is not one
                // of the cases below adds no cell.
                foreach (var column in col.Where(m => m.hidden != true).OrderBy(m => m.Order))
                {
                    switch (column.index)
                    {
                        case "Name":
                            cols.AppendFormat("<td style='text-align:center;'>{0}</td>", item.Name);
                            break;
                        case "Impression":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.Impression);
                            break;
                        case "Clicks":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.Clicks);
                            break;
                        case "CTR":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.CTR);
                            break;
                        case "TotalSales":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.TotalSales);
                            break;
                        case "Sales":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.Sales);
                            break;
                        case "CR":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.CR);
                            break;
                        case "PVSale":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.PVSale);
                            break;
                        case "VTR":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.VTR);
                            break;
                        case "CommissionType":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.CommissionType);
                            break;
                        case "Cost":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.Cost);
                            break;
                        case "CostCurrency":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.CostCurrency);
                            break;
                        case "PCSale":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.PCSale);
                            break;                        
                        case "CommissionValue":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.CommissionValue);
                            break;
                        // For "ViewSale" and "Sales" the Date cell shows the row's Name instead of
                        // a date and spans four columns. ProgramName, RegionName and OrderId then
                        // add no cell for those types. When all four columns are visible, that one
                        // wide cell stands in for the four cells the body row has.
                        case "Date":
                            if (ReportType == "ViewSale" || ReportType == "Sales") {
                                cols.AppendFormat("<td style='text-align:center;' colspan=4>{0}</td>", item.Name);

                            }
                            else {
                                cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.Date);
                            }

                            break;
                        // Skipped for "ViewSale" and "Sales"; the Date cell's colspan=4 covers
                        // this position.
                        case "ProgramName":
                            if (ReportType != "ViewSale" && ReportType != "Sales")
                            {
                                cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.ProgramName);
                            }

                            break;
                        // Skipped for "ViewSale" and "Sales", like ProgramName.
                        case "RegionName":
                            if (ReportType != "ViewSale" && ReportType != "Sales")
                            {
                                cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.RegionName);
                            }
                            break;
                        case "SubId":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.SubId);
                            break;
                        // Skipped for "ViewSale" and "Sales", like ProgramName.
                        case "OrderId":
                            if (ReportType != "ViewSale" && ReportType != "Sales")
                            {
                                cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.OrderId);
                            }
                            break;
                        case "Amount":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.Amount);
                            break;
                        case "Commission":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.Commission);
                            break;
                        case "CustomerType":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.CustomerType);
                            break;
                        case "TimeToConversion":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.TimeToConversion);
                            break;
                        case "Domain":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.Domain);
                            break;
                        case "v_CTR":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.v_CTR);
                            break;
                        case "v_Clicks":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.v_Clicks);
                            break;
                        case "CouponCode":
                            cols.AppendFormat("<td style='text-align:right;'>{0}</td>", item.CouponCode);
                            break;
                    }
                }

                tagRow.InnerHtml = cols.ToString();

                sbFoot.AppendLine(tagRow.ToString());
            }
            tfoot.InnerHtml = sbFoot.ToString();
            return tfoot.ToString();
            
        }

        /// <summary>
        /// Builds a single header row from the column definitions sorted by Order, including only
        /// columns whose hidden is false. SetInnerText HTML-encodes the label. The ReportType
        /// parameter is accepted but not read.
        /// </summary>
        private static string CreateTableHeaders(List<ColModel> headers, string ReportType)
        {
            TagBuilder thead = new TagBuilder("thead");
            TagBuilder tagRow = new TagBuilder("tr");
            tagRow.MergeAttribute("style", "border-top: 1px solid #ccc; border-top-style: solid;");
            StringBuilder sb = new StringBuilder();

            foreach (var col in headers.OrderBy(m=> m.Order))
            {
                if (col.hidden == false) {
                    TagBuilder th = new TagBuilder("th");
                    // The label "IpCountry" is displayed as "User Geo"; every other label is shown
                    // unchanged.
                    string label = col.label == "IpCountry" ? "User Geo" : col.label ;
                    th.SetInnerText(label);
                   

                    // Two columns receive ids for lookup: the Name column gets "groupingCol" with
                    // a fixed 12% width, and VTR gets "vtrCol" with 2px padding. All other columns
                    // share the default 8px-padded centred style.
                    switch (col.index)
                    {
                        case ("Name"):
                            th.MergeAttribute("id", "groupingCol");
                            th.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;width: 12%;padding:8px;text-align: center;vertical-align: middle;"));
                            break;
                        case ("VTR"):
                            th.MergeAttribute("id", "vtrCol");
                            th.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;padding:2px;text-align: center;vertical-align: middle;"));
                            
                            break;
                        default:
                            th.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;padding:8px;text-align: center;vertical-align: middle;"));
                            break;
                    }

                    sb.AppendLine(th.ToString());
                }
                
            }
            tagRow.InnerHtml = sb.ToString();

            thead.InnerHtml = tagRow.ToString();

            return thead.ToString();
        }

        /// <summary>
        /// Header for the Commission cross tab. The first cell is an empty th above the region-name
        /// column, followed by one th per date in the order given. The header therefore has one
        /// more cell than there are dates, matching the body rows.
        /// </summary>
        private static string CreateTableHeadersCommission( List<string> headers, string ReportType)
        {
            TagBuilder thead = new TagBuilder("thead");
            TagBuilder tagRow = new TagBuilder("tr");
            tagRow.MergeAttribute("style", "border-top: 1px solid #ccc; border-top-style: solid;");
            StringBuilder sb = new StringBuilder();


             TagBuilder th2 = new TagBuilder("th");
                th2.SetInnerText("");
                th2.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;padding:8px;text-align: center;vertical-align: middle;"));
            sb.AppendLine(th2.ToString());

            foreach (var col in headers)
            {
                    TagBuilder th = new TagBuilder("th");
                    th.SetInnerText(col);
                    th.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;padding:8px;text-align: center;vertical-align: middle;"));
                    sb.AppendLine(th.ToString());

            }
            tagRow.InnerHtml = sb.ToString();

            thead.InnerHtml = tagRow.ToString();
           

            return thead.ToString();
        }
     
        /// <summary>
        /// Builds the body of grouped reports as a tree of rows. Rows are ordered by MainId, and
        /// each row links to its parent through class names. Level-1 and level-2 rows get
        /// progressively darker backgrounds; deeper levels get none. Rows whose field values equal
        /// the column's own label text act as in-body sub-header rows: those cells are centred and
        /// keep the background but drop FontStyle. The count argument (the grouping count) only
        /// decides whether expander icons are drawn.
        /// </summary>
        private static string CreateTableEntry(List<ColModel> col, List<FinalReportModel> report, string ReportType, int count)
        {
            TagBuilder tbody = new TagBuilder("tbody");
            StringBuilder sb = new StringBuilder();
            string currentParent = string.Empty;
            string nodeClass = string.Empty;
            string cssClass = string.Empty;
            

            foreach (var item in report.OrderBy(m => m.MainId))
            {
                TagBuilder tagRow = new TagBuilder("tr");
                // The row id is "1_" followed by FilterCode, e.g. FilterCode "ab" gives id "1_ab".
                tagRow.MergeAttribute("id", "1_" + item.FilterCode);
                string colorRow = item.Level == 1 ? "background: rgb(241, 241, 241);" :  item.Level == 2 ? "background: rgb(227, 227, 227);" : "";
                StringBuilder cols = new StringBuilder();

            
                // Node and parent class names are built from ids. For example, MainId 7 with
                // ParentId 3 gives "treegrid-7 treegrid-parent-3". ParentId 0 marks a root and
                // gives just "treegrid-7".
                nodeClass = string.Format("treegrid-{0}", item.MainId);
                currentParent = item.ParentId != 0 ? string.Format("treegrid-parent-{0}", item.ParentId) : "";
                cssClass = currentParent == "" ? nodeClass : string.Format("{0} {1}", nodeClass, currentParent);


                // Rows named "Total" are bold grey. The group-label rows "Campaign", "Domain",
                // "Date" and "Region" are grey only, and any other row gets no extra font style.
                string FontStyle = item.Name == "Total" ? "font-weight: bold; color: #656d78;" 
                    : item.Name == "Campaign" ? "color: #656d78;"
                    : item.Name == "Domain" ? "color: #656d78;"
                    : item.Name == "Date" ? "color: #656d78;"
                    : item.Name == "Region" ? "color: #656d78;"
                    :"";
                // With more than one grouping level (count > 1), each data row's Name cell starts
                // with a collapsed expander icon. With one level or none, there is nothing to
                // expand, so no icon is drawn.
                string expander = count > 1 ? "<div class='treegrid-expander treegrid-expander-collapsed' style='width: 20px; float: left;'></div>" : "";


                foreach (var column in col.Where(m => m.hidden != true).OrderBy(m => m.Order))
                {
                    // MergeAttribute does not replace an existing value by default, so only the
                    // first call per row takes effect. Every call passes the same cssClass, so the
                    // result is the same either way.
                    tagRow.MergeAttribute("class", cssClass);
                    switch (column.index)
                    {
                        // The five group-label names render as centred "subheader" cells without
                        // the expander. Every other name renders left-aligned with the expander
                        // before it.
                        case "Name":
                            if (item.Name == "Campaign" || item.Name == "Region" || item.Name == "Domain" || item.Name == "Date" || item.Name == "Total")
                            {
                                cols.AppendFormat("<td class='subheader' style='padding:8px;text-align:center;font-size:12px;{0}{1}'><span>{2}</span></td>", FontStyle, colorRow, item.Name);
                            }
                            else {
                                cols.AppendFormat("<td class='subHeaderCont' style='padding:8px;text-align:left;font-size:12px;{0}{1}'>{2}<span>{3}</span></td>", FontStyle, colorRow, expander, item.Name);
                            }
                            break;
                        case "Impression":
                            if (item.Impression == "Views")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.Impression);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", FontStyle, colorRow,  item.Impression);
                            }
                            break;
                        case "Clicks":
                            // A row whose Clicks value is the literal label "Clicks" is treated as
                            // a sub-header row. Besides the centred cell, the whole tr is made
                            // bold at 12px. Because MergeAttribute does not replace, this style is
                            // set at most once per row.
                            if (item.Clicks == "Clicks")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.Clicks);
                                tagRow.MergeAttribute("style", colorRow + "font-weight: bold;color:#333;font-size:12px;");
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", FontStyle, colorRow, item.Clicks);
                            }
                            break;
                        case "CTR":
                            if (item.CTR == "CTR")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.CTR);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", FontStyle, colorRow, item.CTR);
                            }
                            break;
                        case "TotalSales":
                            if (item.TotalSales == "Total Sales")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.TotalSales);
                            }
                            else
                            {
                                // FontStyle and colorRow are concatenated here in the reverse
                                // order of the Name and Clicks cases. Both are lists of CSS
                                // declarations, so the combined style is the same.
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.TotalSales);
                            }
                            break;
                        case "Sales":
                            if (item.Sales == "Sales")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.Sales);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.Sales);

                            }
                            break;
                        case "CR":
                            if (item.CR == "Conversion Rate")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.CR);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.CR);

                            }
                            break;
                        case "PVSale":
                            if (item.PVSale == "Post View Sales")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.PVSale);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.PVSale);
                            }
                            break;
                        case "VTR":
                            if (item.VTR == "View Through Rate")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.VTR);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.VTR);
                            }
                            break;
                        case "CommissionType":
                            if (item.CommissionType == "Commission Type")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.CommissionType);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.CommissionType);
                            }
                            break;
                        case "Cost":
                            if (item.Cost == "Cost")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.Cost);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.Cost);
                            }
                            break;
                        case "CostCurrency":
                            if (item.CostCurrency == "Cost Currency")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.CostCurrency);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.CostCurrency);
                            }
                            break;
                        case "PCSale":
                            if (item.PCSale == "Post Click Sales")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.PCSale);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.PCSale);
                            }
                            break;
                        case "CommissionValue":
                            if (item.CommissionValue == "Commission Value")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.CommissionValue);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.CommissionValue);
                            }
                            break;
                        // The Date column has three cases: the label row "Date" is centred;
                        // "Sales" reports render the date left-aligned; every other report type
                        // renders it right-aligned.
                        case "Date":
                            if (item.Date == "Date")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.Date);
                            }
                            else if (ReportType == "Sales")
                            {
                                // A hidden span holding DateSort comes before the visible date.
                                // The cell's text therefore begins with DateSort, even though only
                                // Date is displayed.
                                cols.AppendFormat("<td style='padding:8px; text-align:left;font-size:12px;{0}'><span class='hidden'>{1}</span>{2}</td>", colorRow, item.DateSort, item.Date);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.Date);
                            }
                            break;
                        case "ProgramName":
                            if (item.ProgramName == "Program")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.ProgramName);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.ProgramName);
                            }
                            break;
                        case "RegionName":
                            if (item.RegionName == "Region")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.RegionName);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.RegionName);
                            }
                            break;
                        case "SubId":
                            if (item.SubId == "SubId")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.SubId);
                            }
                            else
                            {
                                // SubId is HTML-encoded before insertion. The label-row branch
                                // above writes the literal "SubId" directly.
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, HttpUtility.HtmlEncode(item.SubId));
                            }
                            break;
                        case "OrderId":
                            if (item.OrderId == "Order Id")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.OrderId);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.OrderId);
                            }
                            break;
                        case "Amount":
                            if (item.Amount == "Amount")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.Amount);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.Amount);
                            }
                            break;
                        case "Commission":
                            if (item.Commission == "Commission")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.Commission);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.Commission);

                            }
                            break;
                        case "CustomerType":
                            if (item.CustomerType == "User Type")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.CustomerType);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.CustomerType);
                            }
                            break;
                        case "TimeToConversion":
                            if (item.TimeToConversion == "Time To Conversion")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.TimeToConversion);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.TimeToConversion);
                            }
                            break;
                        case "Domain":
                            if (item.Domain == "Domain")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.Domain);
                            }
                            else
                            {
                                // A data Domain becomes an anchor with class "referralGrp" and an
                                // id made of PlacementId and FilterCode. For example, PlacementId
                                // 12 and FilterCode "ab" give id "12_ab". The domain text is
                                // HTML-encoded; the href is only "#".
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'><a class='referralGrp' id='{2}_{3}' href='#'>{4}</a></td>", colorRow, FontStyle, item.PlacementId, item.FilterCode, HttpUtility.HtmlEncode(item.Domain));
                            }
                            break;
                        case "v_Clicks":
                            if (item.v_Clicks == "v_Clicks")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.v_Clicks);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.v_Clicks);
                            }
                            break;
                        case "v_CTR":
                            if (item.v_CTR == "v_CTR")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.v_CTR);
                            }
                            else
                            {
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, item.v_CTR);
                            }
                            break;
                        case "CouponCode":
                            if (item.CouponCode == "CouponCode")
                            {
                                cols.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", colorRow, item.CouponCode);
                            }
                            else
                            {
                                // The coupon code is HTML-encoded like SubId and Domain. The other
                                // data values in this switch are inserted as they are.
                                cols.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", colorRow, FontStyle, HttpUtility.HtmlEncode(item.CouponCode));
                            }
                            break;
                    }
                }

                tagRow.InnerHtml = cols.ToString();

                sb.AppendLine(tagRow.ToString());
            }
            tbody.InnerHtml = sb.ToString();

            return tbody.ToString();
        }
        /// <summary>
        /// Builds the Commission cross tab with one row per distinct RegionName, sorted by name.
        /// Each row has a leading cell with the region name, then one commission cell per distinct
        /// date in DateSorting order. For example, dates [Jan, Feb] and a region "North" that only
        /// has a Jan row of "5.00" give the cells North, 5.00, 0.00. The count parameter is not
        /// read here.
        /// </summary>
        private static string CreateTableEntryCommission(List<FinalReportModel> report, string ReportType, int count)
        {
            TagBuilder tbody = new TagBuilder("tbody");
            StringBuilder sb = new StringBuilder();
            string currentParent = string.Empty;
            string nodeClass = string.Empty;
            string cssClass = string.Empty;
            // Computed with the same expression as the header dates in CreateTable, so each body
            // cell sits under its date.
            List<string> Dates = report.OrderBy(x => x.DateSorting).Select(x => x.Date).Distinct().ToList();
            List<string> Regions = report.OrderBy(x => x.RegionName).Select(x => x.RegionName).Distinct().ToList();
            string commission = "0.00";
            string found = "";


            foreach (var item in Regions)
            {
                TagBuilder tagRow = new TagBuilder("tr");
                // Unlike the tree body, the row id is "1_" plus the region name rather than a
                // FilterCode.
                tagRow.MergeAttribute("id", "1_" + item);
                StringBuilder cols = new StringBuilder();
                bool start = false;

                foreach (var date in Dates)
                {
                    // The region cell is written inside the date loop, guarded by start, so it
                    // appears once before the first date. If there are no dates, a region row has
                    // no cells at all.
                    if(start == false) {
                        cols.AppendFormat("<td class='subheader' style='padding:8px;text-align:left;font-size:12px;vertical-align:middle;'><span>{0}</span></td>", item);
                        start = true;
                    }
                   // FirstOrDefault takes the first matching row in report order, so a duplicate
                   // date and region pair shows only the earliest commission. A missing pair
                   // yields null, which is shown as "0.00".
                   found = report.Where(m => m.Date == date && m.RegionName == item).Select(m => m.Commission).FirstOrDefault();
                    commission = found == null ? "0.00" : found;
                    cols.AppendFormat("<td class='subheader' style='padding:8px;text-align:right;font-size:12px;vertical-align:middle;'><span>{0}</span></td>", commission);

                }

                tagRow.InnerHtml = cols.ToString();

                sb.AppendLine(tagRow.ToString());
            }
            tbody.InnerHtml = sb.ToString();

            return tbody.ToString();
        }
        /// <summary>
        /// Six fixed header cells. Their order must match the six cells CreateAudienceEntry writes
        /// for each row.
        /// </summary>
        private static string CreateAudienceHeader()
        {

            TagBuilder thead = new TagBuilder("thead");
            TagBuilder tagRow = new TagBuilder("tr");
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<th>Date</th>");
            sb.AppendLine("<th>Home</th>");
            sb.AppendLine("<th>Category</th>");
            sb.AppendLine("<th>Product</th>");
            sb.AppendLine("<th>Basket</th>");
            sb.AppendLine("<th>Checkout</th>");

            tagRow.InnerHtml = sb.ToString();

            thead.InnerHtml = tagRow.ToString();
            return thead.ToString();




        }
        /// <summary>
        /// Writes one row per report item, in list order, with cells in the header's order: Date,
        /// Home, Category, Product, Basket and Checkout. Only the Date value is wrapped in a span.
        /// An empty list yields an empty tbody.
        /// </summary>
        private static string CreateAudienceEntry(List<AudienceReport> report)
        {
            TagBuilder tbody = new TagBuilder("tbody");
            StringBuilder sb = new StringBuilder();

            foreach (var item in report)
            {
                StringBuilder cols = new StringBuilder();
                TagBuilder tagRow = new TagBuilder("tr");

                cols.AppendFormat("<td><span>{0}</span></td>", item.Date); 
                cols.AppendFormat("<td>{0}</td>", item.Home); 
                cols.AppendFormat("<td>{0}</td>", item.Category);                             
                cols.AppendFormat("<td>{0}</td>", item.Product); 
                cols.AppendFormat("<td>{0}</td>", item.Basket); 
                cols.AppendFormat("<td>{0}</td>", item.Checkout);
                
                tagRow.InnerHtml = cols.ToString();

                sb.AppendLine(tagRow.ToString());
            }
            tbody.InnerHtml = sb.ToString();

            return tbody.ToString();
        }

    }
}
