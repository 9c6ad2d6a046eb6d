/*
 * Builds the markup and JSON behind an analytics dashboard's overview and report tables.
 * CreateTableChildRows renders one nested level of tree-grid rows, and CreateTableDownload
 * assembles a full download table from header and body builders. LoadOverview turns a date-range
 * string into start and end dates and fetches metrics through GetClientData, which caches results
 * per channel, user and day range for 160 seconds. If nothing comes back and no period was given,
 * it retries over the whole calendar month of the start date. The result is formatted by
 * ClientViewData, with currency prefixes from GetCurrencySymbol, and returned as JSON.
 * LoadClientConfig reads portlet settings from a master API and yields an empty list on any
 * failure.
 */
using Partner.GarreLia.Models;
using Partner.GarreLia.Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Net.Http;
using System.Globalization;
using System.Net.Http.Headers;

namespace Partner.GarreLia.Controllers
{
    public partial class AnalyticsNewController : Controller
    {
        /// <summary>
        /// Returns the concatenated &lt;tr&gt; markup for the records one level below the row at
        /// depth selRow. parentId must split on "_" into at least two non-empty parts, because both
        /// prs[0] and prs[1] are read; an id such as "1" with no second part throws
        /// IndexOutOfRangeException. Rows are emitted in MainId order, not list order.
        /// </summary>
        private string CreateTableChildRows(List<FinalReportModel> data, List<ColModel> col, int selRow, string parentId, bool hasGroup)
        {
            StringBuilder sb = new StringBuilder();
            // Child rows sit one level deeper than the selected row, and this depth is the first
            // segment of each new row id.
            int rowId = selRow + 1;
            // Rows that have their own subgroup get an indent plus a collapsed expander, both
            // floated left, so the row can be opened later. Leaf rows get two plain indent spans
            // instead. This prefix is only placed in front of ordinary names in the Name cell.
            string gIndex = hasGroup? "<span class='treegrid-indent' style='float:left;'></span>"
                                    + "<span class='treegrid-expander treegrid-expander-collapsed' style='float:left;'></span>"
                                    : "<span class='treegrid-indent'></span>"
                                    + "<span class='treegrid-indent'></span>";
            
            foreach (var d in data.OrderBy(m => m.MainId))
            {
                TagBuilder tr = new TagBuilder("tr");

                // parentId does not change between iterations, so every row in the call gets the
                // same parts. Example: parentId "1_5" gives prs[0] = "1" and prs[1] = "5".
                string[] prs = parentId.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);

                // Row id is depth, top-level key and this record's filter code. With selRow 1,
                // parentId "1_5" and FilterCode 7, the id is "2_5_7".
                tr.MergeAttribute("id", rowId.ToString() + "_" + prs[1] + "_" + d.FilterCode.ToString());

                string subStyle = ""; 

                // Shading depends on the depth of the row that was expanded. selRow 1 gets the
                // lighter grey, selRow 2 the darker grey, and any other depth gets no background.
                switch (selRow)
                {
                    case 1:
                        subStyle = "background: rgb(241, 241, 241);";
                        break;
                    case 2:
                        subStyle = "background: rgb(227, 227, 227);";
                        break;
                }
                StringBuilder sbRow = new StringBuilder();
                string cls = hasGroup ? "treegrid-collapsed" : "";
                // When the parent is not at depth 1, the row also gets the class of the depth-1
                // group with the same key ("sub-group-1_5" for parentId "2_5"). That way it
                // belongs to both its direct parent group and the top-level group.
                string prf = prs[0] != "1" ? "sub-group-1_" + prs[1] : "";
                // Example: parentId "1_5" with hasGroup true gives the classes " sub-group-1_5
                // treegrid-collapsed". The leading prefix is empty because prs[0] is "1".
                tr.MergeAttribute("class", string.Format("{0} sub-group-{1} {2}", prf, parentId, cls));
                // A record whose Clicks value is the literal caption "Clicks" acts as an in-body
                // header row, so the whole row is bolded on top of the depth shading.
                if (d.Clicks == "Clicks")
                {
                     tr.MergeAttribute("style", string.Format("{0}font-weight: bold;color:#333;font-size:12px;",subStyle));
                }
                else
                {
                     tr.MergeAttribute("style", string.Format("{0}",subStyle));
                }
                // The record named "Total" gets bold grey text. This is applied to its data cells
                // through fStyle, not to the <tr>.
                string fStyle = d.Name == "Total" ? "font-weight: bold; color: #656d78;" : "";

                // Only visible columns are rendered, in their Order. A column whose index matches
                // none of the cases below adds no cell to the row.
                foreach (var c in col.Where(m => !m.hidden).OrderBy(m => m.Order))
                {
                    switch (c.index)
                    {
                        case "Name":
                            // These four names are fixed captions for sub-header rows. They are
                            // centred and written without encoding, and they get no indent prefix.
                            if (d.Name == "Campaign" || d.Name == "Region" || d.Name == "Domain" || d.Name == "Date")
                            {
                                sbRow.AppendFormat("<td class='subheader' style='padding:8px;text-align:center;vertical-align: middle;font-size:12px;{0}{1}'><span>{2}</span></td>", fStyle,subStyle, d.Name);
                            }
                            else
                            {
                                // Any other name is HTML-encoded and placed after the
                                // indent/expander prefix, so a value such as "<b>" shows as text
                                // instead of markup.
                                sbRow.AppendFormat("<td class='subHeaderCont' style='padding:8px;text-align:left;font-size:12px;{0}{1}'>{2}<span>{3}</span></td>", fStyle,subStyle, gIndex,HttpUtility.HtmlEncode(d.Name));
                            }
                            break;
                        case "Impression":
                            // Every metric column follows the same rule. If the value equals that
                            // column's caption, the record is a header row and the caption is
                            // written centred, unencoded and without fStyle. Otherwise the value
                            // is HTML-encoded, right-aligned at 12px and carries the Total
                            // styling.
                            if (d.Impression == "Views")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.Impression); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", fStyle,subStyle, HttpUtility.HtmlEncode(d.Impression));
                            }
                            break;
                        case "Clicks":
                            if (d.Clicks == "Clicks")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.Clicks); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", fStyle,subStyle, HttpUtility.HtmlEncode(d.Clicks));
                            }
                            break;
                        case "CTR":
                              if (d.CTR == "CTR")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.CTR); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", fStyle,subStyle, HttpUtility.HtmlEncode(d.CTR));
                            }
                            break;
                        case "TotalSales":
                             if (d.TotalSales == "Total Sales")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.TotalSales); 
                            }
                            else
                            {
                                // From here on subStyle comes before fStyle in the style
                                // attribute. The two set different properties (background versus
                                // weight and colour), so the order changes nothing in what is
                                // shown.
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.TotalSales));
                            }
                            break;
                        case "Sales":
                            if (d.Sales == "Sales")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.Sales); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.Sales));
                            }
                            break;
                        case "CR":
                             // The caption test compares against the display text, not the column
                             // index. Here index "CR" is matched with "Conversion Rate", so a
                             // header record must carry that exact text.
                             if (d.CR == "Conversion Rate")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.CR); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.CR));
                            }
                            break;
                        case "PVSale":
                             if (d.PVSale == "Post View Sales")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.PVSale); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.PVSale));
                            }
                            break;
                        case "VTR":
                              if (d.VTR == "View Through Rate")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.VTR); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.VTR));
                            }
                            break;
                        case "CommissionType":
                            if (d.CommissionType == "Commission Type")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.CommissionType); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.CommissionType));
                            }
                            break;
                         case "Cost":
                            if (d.Cost == "Cost")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.Cost); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.Cost));
                            }
                            break;
                         case "CostCurrency":
                              if (d.CostCurrency == "Cost Currency")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.CostCurrency); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.CostCurrency));
                            }
                            break;
                        case "PCSale":
                              if (d.PCSale == "Post Click Sales")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.PCSale); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.PCSale));
                            }
                            break;
                        case "CommissionValue":
                              if (d.CommissionValue == "Commission Value")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle, d.CommissionValue); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.CommissionValue));
                            }
                            break;
                       case "Date":
                              if (d.Date == "Date")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.Date); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.Date));
                            }
                            break;
                       case "ProgramName":
                              if (d.ProgramName == "Program")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.ProgramName); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.ProgramName));
                            }
                            break;
                       case "RegionName":
                              if (d.RegionName == "Region")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.RegionName); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.RegionName));
                            }
                            break;
                       case "SubId":
                              if (d.SubId == "SubId")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.SubId); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.SubId));
                            }
                            break;
                        case "OrderId":
                              if (d.OrderId == "Order Id")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.OrderId); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.OrderId));
                            }
                            break;
                        case "Amount":
                              if (d.Amount == "Amount")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.Amount); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.Amount));
                            }
                            break;
                       case "Commission":
                            if (d.Commission == "Commission")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.Commission); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.Commission));
                            }
                            break;
                        case "CustomerType":
                            // Column index CustomerType is captioned "User Type", so header
                            // records must hold that text for the centred form to be used.
                            if (d.CustomerType == "User Type")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle, d.CustomerType);
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.CustomerType));
                            }
                            break;
                        case "TimeToConversion":
                            if (d.TimeToConversion == "Time To Conversion")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.TimeToConversion);
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.TimeToConversion));
                            }
                            break;
                        case "Domain":
                              if (d.Domain == "Domain")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;vertical-align: middle;{0}'>{1}</td>", subStyle,d.Domain); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.Domain));
                            }
                            break;
                        case "v_Clicks":
                              // The two v_ columns compare against their own index names as
                              // captions. Their header cells also leave out vertical-align, unlike
                              // the other columns.
                              if (d.v_Clicks == "v_Clicks")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", subStyle,d.v_Clicks);
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>",  subStyle,fStyle, HttpUtility.HtmlEncode(d.v_Clicks));
                            }
                            break;
                        case "v_CTR":
                              if (d.v_CTR == "v_CTR")
                            {
                                sbRow.AppendFormat("<td style='padding:8px; text-align:center;{0}'>{1}</td>", subStyle,d.v_CTR); 
                            }
                            else
                            {
                                sbRow.AppendFormat("<td style='padding:8px;text-align:right;font-size:12px;{0}{1}'>{2}</td>", subStyle,fStyle, HttpUtility.HtmlEncode(d.v_CTR));
                            }
                            break;
                        // Unknown column indexes fall through here and produce no <td>.
                        default:
                            break;
                    }

                }

                // InnerHtml takes the string as raw markup. Cell values were already encoded
                // above, and the header captions are fixed literals.
                tr.InnerHtml = sbRow.ToString();

                // TagBuilder.ToString renders the complete element with its id, class and style
                // attributes. Each row goes on its own line.
                sb.AppendLine(tr.ToString());
                
            }

            return sb.ToString();

        }

        /// <summary>
        /// Loads the dashboard portlet layout for a user and channel from the master API. Any
        /// exception, including a network failure, a deserialization error or a null nullable
        /// field, is swallowed, and the method returns whatever data held at that point. Because
        /// the mapped list is only assigned after the whole projection completes, that is an empty
        /// list.
        /// </summary>
        private List<PortletModel> LoadClientConfig(int channelId, int userId)
        {
            var data = new List<PortletModel>();
            try
            {
                // The base URL comes from the MasterApi app setting, and the user and channel ids
                // are appended as query values.
                string uri = string.Format(System.Configuration.ConfigurationManager.AppSettings["MasterApi"] + "/api/master/GetClientConfiguration?UserId={0}&ChannelId={1}", userId, channelId);

                HttpClient client = new HttpClient();
                // The full request URI, query string included, is used as BaseAddress, so the
                // empty relative path in GetAsync resolves to exactly this URI.
                client.BaseAddress = new Uri(uri);

                // Asks for XML, so ReadAsAsync below picks the XML formatter to read the response.
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/xml"));

                // .Result blocks the request thread until the response arrives. A non-success
                // status skips the mapping and leaves the list empty.
                HttpResponseMessage response = client.GetAsync("").Result;

                if (response.IsSuccessStatusCode)
                {
                    var responseData = response.Content.ReadAsAsync<IEnumerable<Entity.ClientConfiguration>>().Result.ToList();

                    // Row_Num, Col, ChannelId and WidgetId are nullable and read with .Value. A
                    // single null among them throws InvalidOperationException, which the catch
                    // below turns into an empty result. Col becomes Width and WidgetId becomes
                    // PortletId.
                    data = responseData.Select(m => new PortletModel
                    {
                        ChannelId = m.ChannelId.Value,
                        ConfigId = m.ConfigId,
                        Row = m.Row_Num.Value,
                        Width = m.Col.Value,
                        Position = m.Position,
                        PortletId = m.WidgetId.Value,
                        PortletName = m.WidgetName,
                        Metric1 = m.Metric1,
                        Metric1Name = m.Metric1Name,
                        Metric1Icon = m.Metric1Icon,
                        Metric2 = m.Metric2,
                        Metric2Name = m.Metric2Name,
                        Metric2Icon = m.Metric2Icon,
                        Metric3 = m.Metric3,
                        Metric3Name = m.Metric3Name,
                        Metric3Icon = m.Metric3Icon,
                        Metric4 = m.Metric4,
                        Metric4Name = m.Metric4Name,
                        Metric4Icon = m.Metric4Icon,
                        Metric1Sub = m.Metric1Sub,
                        Metric2Sub = m.Metric2Sub,
                        PortletSubTitle = m.WidgetSubName
                    }).ToList();
                }
            }
            catch (Exception)
            {

            }

            return data;
        }

        //New Overview data collection code

        public ActionResult LoadOverview(int cId, string tDate = "", string period = "")
        {
            // The metrics are always loaded for the current user; only the channel and the date
            // range come from the request.
            UserModel userData = user.GetUserData();
            int userId = userData.UserId;

            MetricModelVW model = new MetricModelVW();
            // tDate is expected as "start - end" in US month-first form. Its first and last
            // dash-separated parts become the bounds, and a single date gives the same start and
            // end. Surrounding spaces are accepted by DateTime.Parse.
            string[] dt = tDate.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            // An empty tDate makes both bounds the current moment. GetClientData keys the cache on
            // the date part only, so the time of day makes no difference to the cache key.
            DateTime startDate = (tDate != "") ? DateTime.Parse(dt[0], new CultureInfo("en-US", false)) : DateTime.Now;
            DateTime endDate = (tDate != "") ? DateTime.Parse(dt[dt.Length - 1], new CultureInfo("en-US", false)) : DateTime.Now;

            MetricModel data = GetClientData(cId, userId, startDate, endDate);

            bool isChanged = false;
            // The month fallback is only used when the first range returned nothing and the caller
            // did not name a period.
            if (data == null && period == "")
            {
                // Example: a start date on the 15th becomes the 1st of that month. The end becomes
                // the 1st of the next month minus one day, which is the month's last day (the 29th
                // for a February in a leap year).
                startDate = new DateTime(startDate.Year, startDate.Month, 1);
                endDate = startDate.AddMonths(1).AddDays(-1);
                data = GetClientData(cId, userId, startDate, endDate);
                isChanged = true;
            }

            // ClientViewData also handles a null result by filling the fields with "NA", so the
            // response always has a model.
            model = ClientViewData(data);

            // "CurrentMonth" tells the client that the range was widened to the whole month.
            // Otherwise PeriodType is an empty string.
            model.PeriodType = isChanged ? "CurrentMonth" : "";

            // AllowGet is required because MVC refuses JSON results for GET requests by default.
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        private MetricModel GetClientData(int channelId, int userId, DateTime startDate, DateTime endDate)
        {
            // The key holds the channel, the user and both dates as MMddyyyy. Times of day are
            // ignored, so two calls on the same days share one entry.
            string key = string.Format("MetricModel_{0}_{1}_{2}_{3}", channelId.ToString(), userId.ToString(), startDate.ToString("MMddyyyy"), endDate.ToString("MMddyyyy"));
            DashboardService serv = new DashboardService();
            // A cache hit returns the stored instance directly, including the Audience value
            // computed when it was first loaded.
            MetricModel res = (MetricModel)HttpContext.Cache.Get(key);
            if (res == null)
            {
                res = serv.ClientData(channelId, userId, startDate, endDate);

                // Null results are not cached, so a range with no data calls the service again on
                // every request.
                if (res != null)
                {
                    // Audience is filled in before the entry is stored, so cached entries already
                    // include it.
                    res.Audience = LoadAudienceCount();

                    // Absolute expiry 160 seconds from now, with no sliding renewal. Cache.Add
                    // leaves an existing entry for the same key in place.
                    HttpContext.Cache.Add(key, res, null, DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }

            return res;
        }

        /// <summary>
        /// Returns the sum of yesterday's audience page counts for the current user. It is only
        /// computed for one specific user id; every other user gets 0.
        /// </summary>
        private int LoadAudienceCount()
        {
            int total = 0;
            var userData = user.GetUserData();
            if (userData.UserId == 12349)
            {
                // Both bounds are yesterday at the current time of day. The lower-cased Display
                // value is passed as the program name, which also goes into the cache key.
                var reportData = GetAudienceCacheData(DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1), userData.UserId, userData.Display.ToLower());

                var home = reportData.Sum(x => x.Home);
                var product = reportData.Sum(x => x.Product);
                var category = reportData.Sum(x => x.Category);
                var basket = reportData.Sum(x => x.Basket);
                var checkout = reportData.Sum(x => x.Checkout);

                // Adds the five page-type totals. An empty report list makes each Sum, and so the
                // total, 0.
                total = home + product + category + basket + checkout;
            }

            return total;
        }

        private List<AudienceReportAPI> GetAudienceCacheData(DateTime startDate, DateTime endDate, int uId, string programName)
        {
            // The key joins the user id, both dates and the program name with no separators.
            // Entries follow the same 160-second policy as GetClientData.
            string key = string.Format("Audience_{0}{1}{2}{3}", uId.ToString(), startDate.ToString("MMddyyy"), endDate.ToString("MMddyyy"), programName);
            AudienceService audienceService = new AudienceService();
            var res = (List<AudienceReportAPI>)HttpContext.Cache.Get(key);
            if (res == null)
            {
                res = audienceService.LoadAudienceReportRaw(uId, startDate, endDate, programName);

                // As in GetClientData, a null result is not cached, so the service is asked again
                // on the next call.
                if (res != null)
                {
                    HttpContext.Cache.Add(key, res, null, DateTime.UtcNow.AddSeconds(160), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
                }
            }

            return res;
        }

        /// <summary>
        /// Converts raw metrics into display strings for the JSON response. When data is null,
        /// every field set in the else branch becomes "NA".
        /// </summary>
        private MetricModelVW ClientViewData(MetricModel data)
        {
            MetricModelVW res = new MetricModelVW();
            if (data != null)
            {
                // "#,0" with invariant culture adds comma thousands separators and no decimals;
                // for example 1234567 becomes "1,234,567".
                res.Basket = data.Basket.ToString("#,0", CultureInfo.InvariantCulture);
                res.Checkout = data.Checkout.ToString("#,0", CultureInfo.InvariantCulture);
                res.Click = data.Click.ToString("#,0", CultureInfo.InvariantCulture);
                res.ClickSale = data.ClickSale.ToString("#,0", CultureInfo.InvariantCulture);
                // CR, FC and SaleCommission use plain ToString, so they follow the server's
                // current culture instead of the invariant format used elsewhere.
                res.CR = data.CR.ToString();
                // "0.##" keeps at most two decimals and drops trailing zeros: 3.456 becomes "3.46
                // %" and 2 becomes "2 %".
                res.CTR = data.CTR.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                res.FC = data.FC.ToString();
                res.Impression = data.Impression.ToString("#,0", CultureInfo.InvariantCulture);
                res.PostClick = data.PostClick.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                res.PostView = data.PostView.ToString("0.##", CultureInfo.InvariantCulture) + " %";
                res.Product = data.Product.ToString("#,0", CultureInfo.InvariantCulture);
                res.Sale = data.Sale.ToString("#,0", CultureInfo.InvariantCulture);
                res.SaleCommission = data.SaleCommission.ToString();
                // Most symbols already end with a space, and another is added here. An unknown
                // currency with 1234.5 gives "$  1,234.5", and "#,0.##" keeps up to two decimals.
                res.ValueOrder = GetCurrencySymbol(data.CurrencyCode) + " " + data.ValueOrder.ToString("#,0.##", CultureInfo.InvariantCulture);
                res.ViewSale = data.ViewSale.ToString("#,0", CultureInfo.InvariantCulture);
                res.Audience = data.Audience.ToString("#,0", CultureInfo.InvariantCulture);
            }
            else
            {
                // Audience is not assigned in this branch, so it keeps whatever MetricModelVW
                // initializes it to.
                res.Basket = "NA";
                res.Checkout = "NA";
                res.Click = "NA";
                res.ClickSale = "NA";
                res.CR = "NA";
                res.CTR = "NA";
                res.FC = "NA";
                res.Impression = "NA";
                res.PostClick = "NA";
                res.PostView = "NA";
                res.Product = "NA";
                res.Sale = "NA";
                res.SaleCommission = "NA";
                res.ValueOrder = "NA";
                res.ViewSale = "NA";
            }
            return res;
        }

        /// <summary>
        /// Maps a currency code to a display prefix. Symbols are written as HTML entities and
        /// decoded on return, so callers get the actual characters rather than entity text.
        /// </summary>
        private string GetCurrencySymbol(string currency)
        {
            string symbol = string.Empty;
            // A null or unlisted code falls to the default "$ " prefix.
            switch (currency)
            {
                case "AED":
                    symbol = @"&#x62f; ";
                    break;
                case "AUD":
                    symbol = @"A$ ";
                    break;
                case "BRL":
                    symbol = @"R$ ";
                    break;
                case "CHF":
                    symbol = @"CHF ";
                    break;
                case "CNY":
                    symbol = @"&#xa5; ";
                    break;
                case "CZK":
                    symbol = @"&#x4b; ";
                    break;
                case "DKK":
                    symbol = @"kr ";
                    break;
                case "EUR":
                    symbol = @"&euro; ";
                    break;
                case "GBP":
                    symbol = @"&#163; ";
                    break;
                case "IDR":
                    symbol = @"&#8360; ";
                    break;
                case "INR":
                    symbol = @"&#8377; ";
                    break;
                case "IRR":
                    // This entry and the KRW entry have no trailing space, unlike most others.
                    symbol = @"&#65020;";
                    break;
                case "KRW":
                    symbol = @"&#x20a9;";
                    break;
                case "LBP":
                    symbol = @"&#xa3; ";
                    break;
                case "MAD":
                    symbol = @"&#x62f; ";
                    break;
                case "MYR":
                    symbol = @"MR ";
                    break;
                case "NGN":
                    symbol = @"&#x20a6; ";
                    break;
                case "NOK":
                    symbol = @"kr ";
                    break;
                case "PEN":
                    symbol = @"S/. ";
                    break;
                case "PHP":
                    symbol = @"&#8369; ";
                    break;
                case "PLN":
                    symbol = @"&#x142; ";
                    break;
                case "RUB":
                    symbol = @"&#8381; ";
                    break;
                case "SAR":
                    symbol = @"&#xfdfc; ";
                    break;
                case "SEK":
                    symbol = @"kr ";
                    break;
                case "THB":
                    symbol = @"&#3647; ";
                    break;
                case "TRY":
                    symbol = @"&#8356; ";
                    break;
                case "VEF":
                    symbol = @"Bs ";
                    break;
                case "VND":
                    symbol = @"&#8363; ";
                    break;
                case "ZAR":
                    symbol = @"R ";
                    break;
                default:
                    symbol = @"$ ";
                    break;
            }
            // HtmlDecode turns entities such as "&euro;" into the character itself and leaves
            // plain prefixes like "kr " unchanged.
            return HttpUtility.HtmlDecode(symbol);
        }

        /// <summary>
        /// Upper-cases the first character using the current culture and keeps the rest as is, so
        /// "abc" becomes "Abc". Null or empty input is returned unchanged.
        /// </summary>
        private string FirstCharToUpper(string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;
            return input.First().ToString().ToUpper() + input.Substring(1);
        }

        /// <summary>
        /// Builds the complete download table. Commission reports use a separate header and body
        /// builder from all other report types.
        /// </summary>
        MvcHtmlString CreateTableDownload(List<ColModel> col, List<FinalReportModel> report, string ReportType, int groupingCount, string[] grouping)
        {
            TagBuilder table = new TagBuilder("table");
            table.MergeAttribute("class", "table table-bordered");
            table.MergeAttribute("id", "downloadTable");

            // Commission reports get one header per distinct Date, taken in DateSorting order. All
            // other reports build headers from the column list and the grouping.
            var columnLabels = (ReportType != "Commission") ? CreateTableHeaders(col, ReportType, grouping) 
                                                            : CreateTableHeadersCommission(report.OrderBy(x => x.DateSorting).Select(x => x.Date).Distinct().ToList(), ReportType);

            // Non-commission bodies leave out the "Total" record. The commission body receives the
            // full report, Total included.
            var rowLabels = (ReportType != "Commission") ? CreateTableEntry(col, report.Where(x => x.Name != "Total").ToList(), ReportType, groupingCount, grouping) 
                                                        : CreateTableEntryCommission(report, ReportType, groupingCount);

            // Header markup comes before body markup, and both are inserted unencoded.
            table.InnerHtml = columnLabels + rowLabels;

            // Wrapping the result in MvcHtmlString keeps Razor from encoding the table a second
            // time when it is written out.
            return new MvcHtmlString(table.ToString());
        }
    }
}
