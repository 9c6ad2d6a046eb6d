/*
 * Renders analytics report data as HTML table fragments, and returns the thead and tbody markup as
 * strings built with TagBuilder and StringBuilder. One pair of methods pivots commission records
 * into a grid with one row per region and one column per date. The other pair writes a tree-grid
 * report whose columns come from a ColModel list, keeping only visible columns other than Name and
 * ordering them by Order. Each header method must get the same column list (or date list) and
 * ReportType as its entry method, or header cells and row cells fall out of line. Cell text is
 * HTML-encoded before it goes into raw InnerHtml, while header labels go through SetInnerText.
 */
using Partner.GarreLia.Models;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;



namespace Partner.GarreLia.Controllers
{
    public partial class AnalyticsNewController : Controller
    {

        /// <summary>
        /// Create Row Entry
        /// </summary>
        private static string CreateTableEntryCommission(List<FinalReportModel> report, string ReportType, int count)
        {
            // Builds the body of the commission pivot: one tr per distinct region, with the region
            // label cell first and then one commission cell per distinct date. The result is a
            // complete tbody string, placed under the thead from CreateTableHeadersCommission.
            var tableBody = new TagBuilder("tbody");
            var htmlBuilder = new StringBuilder();

            // Dates are ordered by DateSorting before Distinct, and Distinct keeps first-seen
            // order. The column order therefore follows DateSorting, and the headers passed to
            // CreateTableHeadersCommission must be in the same order.
            var dates = report.OrderBy(x => x.DateSorting).Select(x => x.Date).Distinct().ToList();
            // Regions are sorted by name with an ordinal-free default string comparer, so the row
            // order is alphabetical. Each distinct region gives exactly one row. If report is
            // empty, both lists are empty and an empty tbody is returned.
            var regions = report.OrderBy(x => x.RegionName).Select(x => x.RegionName).Distinct().ToList();

            {
                // These are overwritten for every cell, so the starting values only matter if the
                // date loop never runs.
                string cellValue = "0.00";
                string commission = "";
                foreach (var region in regions)
                {
                    var row = new TagBuilder("tr");
                    // The id is "1_" plus the raw region name. TagBuilder attribute-encodes it
                    // when the row is rendered, so a region such as "A&B" is written as
                    // "1_A&amp;B".
                    row.MergeAttribute("id", "1_" + region);

                    var rowHtmlContent = new StringBuilder();

                    // The flag makes the region label cell appear once, ahead of the first date
                    // cell. It lives inside the date loop, so a row for an empty date list would
                    // have no cells at all. That cannot happen here, because regions and dates
                    // come from the same records.
                    bool hasHeaderData = false;
                    foreach (var day in dates)
                    {
                        if (!hasHeaderData)
                        {
                            rowHtmlContent.AppendFormat(
                           "<td class='subheader' style='padding:8px;text-align:left;font-size:12px;vertical-align:middle;'><span>{0}</span></td>",
                           HttpUtility.HtmlEncode(region));
                            hasHeaderData = true;
                        }

                        // The lookup scans report in its original order, not in DateSorting order,
                        // and takes the first match. Example: if two records both have date D and
                        // region R, with commissions "5.00" then "7.00", the cell shows "5.00" and
                        // the second record is ignored.
                        commission = (report.Where(m => m.Date == day && m.RegionName == region).Select(m => m.Commission).FirstOrDefault());
                        // A date and region pair with no record, or with a null Commission, shows
                        // "0.00". This keeps every row at the same width, 1 + dates.Count cells,
                        // so the columns stay under their headers.
                        cellValue = commission == null ? "0.00" : (commission);

                        rowHtmlContent.AppendFormat(
                           "<td class='subheader' style='padding:8px;text-align:right;font-size:12px;vertical-align:middle;'><span>{0}</span></td>",
                           HttpUtility.HtmlEncode(cellValue));
                    }
                    // InnerHtml takes the text as raw markup, which is why each cell value above
                    // was passed through HtmlEncode first.
                    row.InnerHtml = rowHtmlContent.ToString();
                    htmlBuilder.AppendLine(row.ToString());
                }
            }

            // The body is wrapped once in tbody, and the rows are joined by the newlines that
            // AppendLine added.
            tableBody.InnerHtml = htmlBuilder.ToString();
            return tableBody.ToString();
        }

        /// <summary>
        /// Create Header
        /// </summary>
        /// <param name="headers"></param>
        private static string CreateTableHeadersCommission(List<string> headers, string ReportType)
        {
            // Builds a single-row thead for the commission pivot: an empty corner cell above the
            // region labels, then one th per entry in headers. ReportType is not read.
            var tableHeader = new TagBuilder("thead");

            var row = new TagBuilder("tr");
            // The top border on the tr sets the header row apart from whatever sits above the
            // table.
            row.MergeAttribute("style", "border-top: 1px solid #ccc; border-top-style: solid;");

            var htmlBuilder = new StringBuilder();

            // The blank first th lines up with the region label cell that
            // CreateTableEntryCommission writes at the start of each row. Without it, every date
            // header would sit one column to the left of its values.
            TagBuilder hcell = new TagBuilder("th");
            hcell.SetInnerText("");
            hcell.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;padding:8px;text-align: center;vertical-align: middle;"));
            htmlBuilder.AppendLine(hcell.ToString());

            // Headers are written in list order. They must match the date column order that
            // CreateTableEntryCommission produces, and since SetInnerText encodes them, they
            // appear as plain text.
            foreach (var header in headers)
            {

                TagBuilder cell = new TagBuilder("th");
                cell.SetInnerText(header);

                // Every date header gets the same centred, wrapping style with 8px padding.
                cell.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;padding:8px;text-align: center;vertical-align: middle;"));
                htmlBuilder.AppendLine(cell.ToString());
            }

            // The th cells are joined as raw markup. Their text was already encoded by
            // SetInnerText.
            row.InnerHtml = htmlBuilder.ToString();

            // The thead holds exactly one row. Header and row counts must agree, so headers.Count
            // must equal the number of distinct dates in the report.
            tableHeader.InnerHtml = row.ToString();

            return tableHeader.ToString();
        }




        /// <summary>
        /// Builds the thead for the tree-grid report. It writes three fixed group columns when
        /// ReportType is "Default", then one th per visible ColModel other than Name, in Order.
        /// CreateTableEntry must be called with the same columns and ReportType so its cells line
        /// up under these headers.
        /// </summary>
        private string CreateTableHeaders(List<ColModel> headers, string ReportType, string[] grouping)
        {
            var tableHeader = new TagBuilder("thead");

            var row = new TagBuilder("tr");
            row.MergeAttribute("style", "border-top: 1px solid #ccc; border-top-style: solid;");

            var htmlBuilder = new StringBuilder();

            //grouping =["Date","Region","Cammpaign"]
            string group1 = grouping.Count() > 0 ? grouping[0] : "Date";
            // grouping must not be null, because Count() on a null array throws. Shorter arrays
            // are handled by the bounds checks: a missing first entry falls back to "Date" and
            // missing later entries fall back to an empty string. Example: ["Region"] gives group1
            // "Region", group2 "" and group3 "".
            string group2 = grouping.Count() > 1 ? grouping[1] : "";
            string group3 = grouping.Count() > 2 ? grouping[2] : "";
            // The match is an exact, case-sensitive string comparison, so "default" does not add
            // the three fixed Date, Region and Campaign headers. CreateTableEntry uses the same
            // test to decide whether to write the three matching cells.
            if (ReportType == "Default")
            {
                TagBuilder cell = new TagBuilder("th");
                cell.SetInnerText("Date");
                htmlBuilder.AppendLine(cell.ToString());

                TagBuilder cell1 = new TagBuilder("th");
                cell1.SetInnerText("Region");
                htmlBuilder.AppendLine(cell1.ToString());

                TagBuilder cell2 = new TagBuilder("th");
                cell2.SetInnerText("Campaign");
                htmlBuilder.AppendLine(cell2.ToString());


            }

            // OrderBy is stable, so columns with equal Order values keep their order in the list.
            // CreateTableEntry sorts the same way, which keeps equal-Order columns lined up as
            // well.
            foreach (var header in headers.OrderBy(m=>m.Order))

            {
                // Hidden columns and the column whose index is "Name" get no header.
                // CreateTableEntry applies the same filter, so the number of header cells matches
                // the number of data cells in each row.
                if (!header.hidden && header.index != "Name")
                {
               
                TagBuilder cell = new TagBuilder("th");
                // SetInnerText HTML-encodes the label, so labels with markup characters appear as
                // plain text.
                cell.SetInnerText(header.label);

                switch (header.index)
                {
                    case "Name":
                        cell.MergeAttribute("id", "groupingCol");
                        cell.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;width: 12%;padding:8px;text-align: center;vertical-align: middle;"));
                        break;
                    // The VTR header gets the id vtrCol and only 2px of padding. This makes it
                    // narrower than the other columns, which use 8px.
                    case "VTR":
                        cell.MergeAttribute("id", "vtrCol");
                        cell.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;padding:2px;text-align: center;vertical-align: middle;"));
                        break;
                    // Every other visible column shares one centred, wrapping style.
                    default:
                        cell.MergeAttribute("style", string.Format("word-wrap:break-word;white-space:pre-wrap;padding:8px;text-align: center;vertical-align: middle;"));
                        break;
                }

                htmlBuilder.AppendLine(cell.ToString());
                }
            }



            row.InnerHtml = htmlBuilder.ToString();

            // As in the commission header, the result is a single tr inside a thead, returned as a
            // string.
            tableHeader.InnerHtml = row.ToString();

            return tableHeader.ToString();
        }

        /// <summary>
        /// Builds the tbody for the tree-grid report, one tr per FinalReportModel, ordered by
        /// MainId. Each row carries treegrid classes that link it to its parent row by id. Cells
        /// follow the visible-column filter and order used by CreateTableHeaders. Records whose
        /// field text equals that column's label are drawn as centred sub-header cells, and all
        /// others as right-aligned values.
        /// </summary>
        private string CreateTableEntry(List<ColModel> col, List<FinalReportModel> report, string ReportType, int count, string[] grouping)
        {
            var tableBody = new TagBuilder("tbody");
            var htmlBuilder = new StringBuilder();

            var parent = string.Empty;
            var nodeClass = string.Empty;
            var classes = string.Empty;

            //grouping =["Date","Region","Cammpaign"]

            string group1 = grouping.Count() > 0 ? grouping[0] : "Date";
            string group2 = grouping.Count() > 1 ? grouping[1] : "";
            string group3 = grouping.Count() > 2 ? grouping[2] : "";

            // Rows are written in ascending MainId order, whatever order the report list is in, so
            // a row's position depends only on its MainId.
            foreach (var result in report.OrderBy(m => m.MainId))
            {
                var row = new TagBuilder("tr");

                // The row id comes from FilterCode, and TagBuilder attribute-encodes it when the
                // row is rendered.
                row.MergeAttribute("id", "1_" + result.FilterCode);

                // Level 1 rows get a light grey background, level 2 rows a darker grey, and any
                // other level none. The same string is added to each cell's style so that cell
                // styles do not hide the shading.
                var stylecss = result.Level == 1 ? "background: rgb(241, 241, 241);" : result.Level == 2 ? "background: rgb(227, 227, 227);" : "";
                var rowHtmlContent = new StringBuilder();

                nodeClass = string.Format("treegrid-{0}", result.MainId);
                // A ParentId of 0 marks a top-level row. Example: MainId 7 with ParentId 3 gives
                // the classes "treegrid-7 treegrid-parent-3", while MainId 3 with ParentId 0 gives
                // just "treegrid-3".
                parent = result.ParentId == 0 ? "" : string.Format("treegrid-parent-{0}", result.ParentId);
                classes = parent == "" ? nodeClass : string.Format("{0} {1}", nodeClass, parent);

                // A row named "Total" is drawn bold and grey. Rows named Campaign, Domain, Date or
                // Region are grey but not bold, and all other names get no extra colour.
                var totalColor = result.Name == "Total" ? "font-weight: bold; color: #656d78;" : result.Name == "Campaign" ? "color: #656d78;" : result.Name == "Domain" ? "color: #656d78;" : result.Name == "Date" ? "color: #656d78;" : result.Name == "Region" ? "color: #656d78;" : "";
                // When count is above 1, this holds a collapsed expander div. For a count of 1 or
                // less it is an empty string.
                var icon = count > 1 ? "<div class='treegrid-expander treegrid-expander-collapsed' style='width: 20px; float: left;'></div>" : "";





                // For "Default" reports, each row starts with its Date, RegionName and ProgramName
                // values, encoded and right-aligned. This matches the three fixed headers that
                // CreateTableHeaders writes for the same ReportType.
                if (ReportType == "Default")
                {
                    rowHtmlContent.AppendFormat(
                        "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                        totalColor, stylecss,
                        HttpUtility.HtmlEncode(result.Date));

                    rowHtmlContent.AppendFormat(
                        "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                        totalColor, stylecss,
                        HttpUtility.HtmlEncode(result.RegionName));

                    rowHtmlContent.AppendFormat(
                        "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                        totalColor, stylecss,
                        HttpUtility.HtmlEncode(result.ProgramName));

                }

                // This is the same filter and ordering as CreateTableHeaders, so cell k of a row
                // falls under header k. That holds only when both methods get the same column
                // list.
                foreach (var rec in col.Where(m => !m.hidden && m.index != "Name").OrderBy(m => m.Order))
                {
                    // MergeAttribute does not replace an existing value by default, so calling it
                    // once per column leaves the first value in place. A row with no visible
                    // columns gets no class attribute, and so has no treegrid classes.
                    row.MergeAttribute("class", classes);

                    switch (rec.index)
                    {
                        case "Name":
                            if (result.Name == "Campaign" || result.Name == "Region" || result.Name == "Domain" || result.Name == "Date" || result.Name == "Total")
                            {
                                rowHtmlContent.AppendFormat(
                            "<td class='subheader' style='padding:8px;text-align:center;font-size:12px;{0}{1}'><span>{3}</span></td>",
                            totalColor, stylecss,
                            HttpUtility.HtmlEncode(result.Name));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                            "<td class='subHeaderCont' style='padding:8px;text-align:left;font-size:12px;{0}{1}'>{2}<span>{3}</span></td>",
                            totalColor, stylecss, icon,
                            HttpUtility.HtmlEncode(result.Name));
                            }
                            break;

                        case "Impression":
                            // A value that equals the column's own label, here "Views", marks a
                            // label row inside the body. It is centred, takes the level shading
                            // and leaves out totalColor. Real values are right-aligned and take
                            // both styles.
                            if (result.Impression == "Views") //checking header
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.Impression));
                            }
                            else //getting data
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                                totalColor, stylecss,
                               HttpUtility.HtmlEncode(result.Impression));
                            }
                            break;

                        case "Clicks":
                            if (result.Clicks == "Clicks")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.Clicks));
                                // When Clicks holds its label, the whole tr is also made bold and
                                // dark at 12px on top of its shading. Example at level 1:
                                // "background: rgb(241, 241, 241);font-weight:
                                // bold;color:#333;font-size:12px;".
                                row.MergeAttribute("style", string.Format("{0}" +
                               "font-weight: bold;"
                               + "color:#333;font-size:12px;", stylecss));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               totalColor, stylecss,
                               HttpUtility.HtmlEncode(result.Clicks));
                            }
                            break;

                        case "CTR":
                            if (result.CTR == "CTR")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.CTR));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               totalColor, stylecss,
                               HttpUtility.HtmlEncode(result.CTR));
                            }
                            break;

                        case "TotalSales":
                            // The label text here, "Total Sales", differs from the column index
                            // TotalSales. Each case compares against its own label string.
                            if (result.TotalSales == "Total Sales")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.TotalSales));
                            }
                            else
                            {
                                // From this column on, the value cells put stylecss before
                                // totalColor. Both still end up in the same style attribute.
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.TotalSales));
                            }
                            break;

                        case "Sales":
                            if (result.Sales == "Sales")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.Sales));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.Sales));
                            }
                            break;

                        case "CR":
                            // The CR column's label row is recognised by the text "Conversion
                            // Rate".
                            if (result.CR == "Conversion Rate")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.CR));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.CR));
                            }
                            break;

                        case "PVSale":
                            // Post-view and post-click sales are told apart from values by their
                            // full label texts, "Post View Sales" and "Post Click Sales".
                            if (result.PVSale == "Post View Sales")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.PVSale));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.PVSale));
                            }
                            break;

                        case "VTR":
                            // The VTR label row is matched on "View Through Rate", and its cell
                            // keeps the normal 8px padding even though the VTR header uses 2px.
                            if (result.VTR == "View Through Rate")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.VTR));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.VTR));
                            }
                            break;

                        case "CommissionType":
                            if (result.CommissionType == "Commission Type")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.CommissionType));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.CommissionType));
                            }
                            break;
                        case "Cost":
                            if (result.Cost == "Cost")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.Cost));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.Cost));
                            }
                            break;
                        case "CostCurrency":
                            if (result.CostCurrency == "Cost Currency")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.CostCurrency));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.CostCurrency));
                            }
                            break;

                        case "PCSale":
                            if (result.PCSale == "Post Click Sales")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.PCSale));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.PCSale));
                            }
                            break;

                        case "CommissionValue":
                            if (result.CommissionValue == "Commission Value")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.CommissionValue));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.CommissionValue));
                            }
                            break;
                        case "Date":
                            // Date cells take one of three forms: the label "Date" is centred,
                            // "Sales" reports left-align the date without totalColor, and all
                            // other report types right-align it with both styles.
                            if (result.Date == "Date")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.Date));
                            }
                            else if (ReportType == "Sales") 
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:left;font-size:12px;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.Date));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.Date));
                            }
                            break;

                        case "ProgramName":
                            // The ProgramName column's label text is "Program", and RegionName's
                            // below is "Region". The field names differ from the labels.
                            if (result.ProgramName == "Program")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.ProgramName));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.ProgramName));
                            }
                            break;
                        case "RegionName":
                            if (result.RegionName == "Region")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.RegionName));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.RegionName));
                            }
                            break;
                        case "SubId":
                            if (result.SubId == "SubId")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.SubId));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.SubId));
                            }
                            break;
                        case "OrderId":
                            // OrderId label rows are matched on "Order Id", with a space, while
                            // SubId below is matched on "SubId" with no space.
                            if (result.OrderId == "Order Id")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.OrderId));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.OrderId));
                            }
                            break;
                        case "Amount":
                            if (result.Amount == "Amount")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.Amount));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.Amount));
                            }
                            break;
                        case "Commission":
                            if (result.Commission == "Commission")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.Commission));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.Commission));
                            }
                            break;

                        case "CustomerType":
                            // The CustomerType column's label text is "User Type", so a value of
                            // "Customer Type" would be treated as data.
                            if (result.CustomerType == "User Type")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.CustomerType));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.CustomerType));
                            }
                            break;

                        case "TimeToConversion":
                            if (result.TimeToConversion == "Time To Conversion")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.TimeToConversion));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.TimeToConversion));
                            }
                            break;

                        case "Domain":
                            // Domain is the last column this switch knows. A visible column with
                            // any other index adds no cell, and the row then has fewer cells than
                            // there are headers.
                            if (result.Domain == "Domain")
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px; text-align:center;{0}'>{1}</td>",
                               stylecss,
                               HttpUtility.HtmlEncode(result.Domain));
                            }
                            else
                            {
                                rowHtmlContent.AppendFormat(
                               "<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",
                               stylecss, totalColor,
                               HttpUtility.HtmlEncode(result.Domain));
                            }
                            break;
                    }
                }
                // The cells are set as raw markup. Each value was encoded when it was formatted.
                row.InnerHtml = rowHtmlContent.ToString();
                htmlBuilder.AppendLine(row.ToString());
            }



            // All rows are wrapped in one tbody. An empty report gives an empty tbody.
            tableBody.InnerHtml = htmlBuilder.ToString();
            var table = tableBody.ToString();
            return table;
        }

        /// <summary>
        /// The constructor takes no arguments and runs no code of its own, which lets MVC's default
        /// controller factory create the controller.
        /// </summary>
        public AnalyticsNewController()
        {
        }


    }
}
