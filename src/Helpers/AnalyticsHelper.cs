/*
 * Turns a list of configured portlets into the HTML of a dashboard or analytics page.
 * AnalyticsContent sorts the portlets by Row and then Position, hands each to a generator chosen
 * by PortletId, and joins the returned strings in that order. Each generator builds an outer div
 * with the Bootstrap column class "col-md-N", where N is the portlet's Width, and an id made from
 * a prefix and ConfigId, then fills it with markup assembled by string formatting. Metric values
 * and charts are not computed here: the generators emit empty elements with fixed ids where they
 * belong. Every generator receives userId, but only GenerateMetricPortlet reads it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using Partner.GarreLia.Models;

namespace Partner.GarreLia.Helpers
{
    public static class AnalyticsHelper
    {
        /// <summary>
        /// Returns the markup for all portlets as one MvcHtmlString, which Razor writes without
        /// encoding it again. An empty list gives an empty string, and a null list makes the LINQ
        /// calls throw. isAnalytics is passed on only to GenerateMetricPortlet.
        /// </summary>
        public static MvcHtmlString AnalyticsContent(this HtmlHelper helper, List<PortletModel> portlets, int userId, bool isAnalytics = false)
        {
            StringBuilder sb = new StringBuilder();

            // Yields the distinct row numbers in ascending order, so portlets in rows 2, 1, 2 give
            // row 1 and then row 2. Rows only set the order: no element is emitted per row, so the
            // columns of all rows are simply concatenated.
            foreach (var row in portlets.OrderBy(m=>m.Row).Select(m => m.Row).Distinct())
            {
                StringBuilder portletBuilder = new StringBuilder();

                // Within a row, portlets are emitted in Position order. The whole list is filtered
                // again for each row.
                foreach (var portlet in portlets.Where(m => m.Row == row).OrderBy(m => m.Position))
                {
                    // A PortletId outside 1 to 12 matches no case, so that portlet adds nothing to
                    // the page and raises no error.
                    switch (portlet.PortletId)
                    {
                        case 1:
                            portletBuilder.Append(GenerateOverviewPortlet(portlet, userId));
                            break;
                        case 2:
                            portletBuilder.Append(GenerateKeyMetric1Portlet(portlet, userId));
                            break;
                        case 3:
                            portletBuilder.Append(GenerateKeyMetric2Portlet(portlet, userId));
                            break;
                        case 4:
                            portletBuilder.Append(GenerateKeyMetric3Portlet(portlet, userId));
                            break;
                        case 5:
                            portletBuilder.Append(GenerateTrendPortlet(portlet, userId));
                            break;
                        case 6:
                            portletBuilder.Append(GenerateDistributionPortlet(portlet, userId));
                            break;
                        case 7:
                            portletBuilder.Append(GenerateReachPortlet(portlet, userId));
                            break;
                        case 8:
                            portletBuilder.Append(GenerateCurvePortlet(portlet, userId));
                            break;
                        case 9:
                            portletBuilder.Append(GenerateRegionalBreakdownPortlet(portlet, userId));
                            break;
                        case 10:
                            portletBuilder.Append(GenerateMetricPortlet(portlet, userId, isAnalytics));
                            break;
                        case 11:
                            portletBuilder.Append(GenerateMetricSlidePortlet(portlet, userId));
                            break;
                        case 12:
                            portletBuilder.Append(GeneratePiePortlet(portlet, userId));
                            break;
                    }
                }
                // Each row's markup is built separately and then appended, so rows come out in
                // ascending order.
                sb.Append(portletBuilder.ToString());
            }

            MvcHtmlString htmlString = new MvcHtmlString(sb.ToString());
            
            return htmlString;
        }

        /// <summary>
        /// Builds a panel with a heading and two icon widgets for Metric1 and Metric2. Their value
        /// elements are left empty and get ids of "overview_" plus the lower-cased metric key.
        /// </summary>
        public static string GenerateOverviewPortlet(PortletModel portlet, int userId)
        {
            TagBuilder wrapper = new TagBuilder("div");
            // With Width 4 and ConfigId 9, the wrapper gets class "col-md-4 overview" and id
            // "overview_9".
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " overview");
            wrapper.MergeAttribute("id", "overview_" + portlet.ConfigId.ToString());

            TagBuilder panel = new TagBuilder("div");
            panel.MergeAttribute("class", "panel panel-default");

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            sb.AppendFormat("<div class='panel-body'><div class='widget widget-default widget-item-icon'><div class='widget-item-left'><span class='{0}'></span></div>", portlet.Metric1Icon);
            // Metric1 must not be null, because ToLower is called on it. A key of "Clicks" yields
            // the id "overview_clicks".
            sb.AppendFormat("<div class='widget-data'><div class='widget-int num-count' id='{0}'></div><div class='widget-title'>{1}</div></div></div>", "overview_" + portlet.Metric1.ToLower(), portlet.Metric1Name);
            sb.AppendFormat("<div class='widget widget-default widget-item-icon'><div class='widget-item-left'><span class='{0}'></span></div>", portlet.Metric2Icon);
            // The final extra closing div ends the panel-body opened in the earlier line.
            sb.AppendFormat("<div class='widget-data'><div class='widget-int num-count' id='{0}'></div><div class='widget-title'>{1}</div></div></div></div>", "overview_" + portlet.Metric2.ToLower(), portlet.Metric2Name);
            // The panel is rendered to a string first and then set as the wrapper's inner HTML, so
            // the result nests column, then panel, then content.
            panel.InnerHtml = sb.ToString();
            wrapper.InnerHtml = panel.ToString();
            return wrapper.ToString();
        }

        /// <summary>
        /// Places Metric1 across the full panel width in a primary widget, with Metric2 and Metric3
        /// in half-width columns under it. The value elements get ids of "metric_" plus the
        /// lower-cased key.
        /// </summary>
        public static string GenerateKeyMetric1Portlet(PortletModel portlet, int userId)
        {
            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " metric-type-1");
            wrapper.MergeAttribute("id", "metric_" + portlet.ConfigId.ToString());

            TagBuilder panel = new TagBuilder("div");
            panel.MergeAttribute("class", "panel panel-default");

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            sb.AppendFormat("<div class='panel-body'><div class='col-md-12'><div class='widget widget-primary'><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div>", portlet.Metric1Name, portlet.Metric1.ToString().ToLower());
            sb.AppendFormat("<div class='col-md-6'><div class='widget widget-default' ><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div>", portlet.Metric2Name, portlet.Metric2.ToString().ToLower());
            sb.AppendFormat("<div class='col-md-6'><div class='widget widget-default'><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div></div>", portlet.Metric3Name, portlet.Metric3.ToString().ToLower());
            panel.InnerHtml = sb.ToString();
            wrapper.InnerHtml = panel.ToString();
            return wrapper.ToString();
        }

        /// <summary>
        /// Builds the same panel as GenerateKeyMetric1Portlet, but with four half-width widgets for
        /// Metric1 to Metric4 and no full-width one. It uses the same wrapper class
        /// "metric-type-1".
        /// </summary>
        public static string GenerateKeyMetric2Portlet(PortletModel portlet, int userId)
        {
            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " metric-type-1");
            wrapper.MergeAttribute("id", "metric_" + portlet.ConfigId.ToString());

            TagBuilder panel = new TagBuilder("div");
            panel.MergeAttribute("class", "panel panel-default");

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            sb.AppendFormat("<div class='panel-body'><div class='col-md-6'><div class='widget widget-default'><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div>", portlet.Metric1Name, portlet.Metric1.ToString().ToLower());
            sb.AppendFormat("<div class='col-md-6'><div class='widget widget-default' ><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div>", portlet.Metric2Name, portlet.Metric2.ToString().ToLower());
            sb.AppendFormat("<div class='col-md-6'><div class='widget widget-default' ><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div>", portlet.Metric3Name, portlet.Metric3.ToString().ToLower());
            sb.AppendFormat("<div class='col-md-6'><div class='widget widget-default'><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div></div>", portlet.Metric4Name, portlet.Metric4.ToString().ToLower());
            panel.InnerHtml = sb.ToString();
            wrapper.InnerHtml = panel.ToString();
            return wrapper.ToString();
        }

        /// <summary>
        /// Puts the Metric1 widget, with its Metric1Sub subtitle and a top margin, in the left
        /// half, and an empty donut chart holder in the right half.
        /// </summary>
        public static string GenerateKeyMetric3Portlet(PortletModel portlet, int userId)
        {
            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " metric-type-3");
            wrapper.MergeAttribute("id", "metric_" + portlet.ConfigId.ToString());

            TagBuilder panel = new TagBuilder("div");
            panel.MergeAttribute("class", "panel panel-default");

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            sb.AppendFormat("<div class='panel-body'><div class='col-md-6' style='margin-top:7%;'><div class='widget widget-default'><div class='widget-title'>{0}</div><div class='widget-subtitle'>{1}</div><div class='widget-int' id='metric_{2}'></div></div></div>", portlet.Metric1Name, portlet.Metric1Sub , portlet.Metric1.ToString().ToLower());
            // The format string has no placeholders, so AppendFormat copies it unchanged. Its last
            // closing div ends the panel-body.
            sb.AppendFormat("<div class='col-md-6'><div class='chart-holder pieChart' id='dashboard-donut-1' style='height: 280px;'></div></div></div>");
            panel.InnerHtml = sb.ToString();
            wrapper.InnerHtml = panel.ToString();
            return wrapper.ToString();
        }

        /// <summary>
        /// Emits only a heading and an empty container with a fixed height of 310px. The
        /// Distribution, Reach and Curve generators below differ from this one only in the id
        /// prefix and the wrapper class.
        /// </summary>
        public static string GenerateTrendPortlet(PortletModel portlet, int userId)
        {
            // The wrapper id and the container id both come from this value: ConfigId 7 gives
            // "trend_7" and "trend_7_container".
            string uniqueId = "trend_" + portlet.ConfigId.ToString();

            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " trend");
            wrapper.MergeAttribute("id", uniqueId);

            TagBuilder panel = new TagBuilder("div");
            panel.MergeAttribute("class", "panel panel-default");

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            sb.AppendFormat("<div class='panel-body padding-0'><div id='{0}_container' style='height: 310px; margin: auto;'></div></div>", uniqueId);
            panel.InnerHtml = sb.ToString();
            wrapper.InnerHtml = panel.ToString();
            return wrapper.ToString();
        }

        public static string GenerateDistributionPortlet(PortletModel portlet, int userId)
        {
            string uniqueId = "distribution_" + portlet.ConfigId.ToString();

            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " distribution");
            wrapper.MergeAttribute("id", uniqueId);

            TagBuilder panel = new TagBuilder("div");
            panel.MergeAttribute("class", "panel panel-default");

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            sb.AppendFormat("<div class='panel-body padding-0'><div id='{0}_container' style='height: 310px; margin: auto;'></div></div>", uniqueId);
            panel.InnerHtml = sb.ToString();
            wrapper.InnerHtml = panel.ToString();
            return wrapper.ToString();
        }

        public static string GenerateReachPortlet(PortletModel portlet, int userId)
        {
            string uniqueId = "reach_" + portlet.ConfigId.ToString();

            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " reach");
            wrapper.MergeAttribute("id", uniqueId);

            TagBuilder panel = new TagBuilder("div");
            panel.MergeAttribute("class", "panel panel-default");

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            sb.AppendFormat("<div class='panel-body padding-0'><div id='{0}_container' style='height: 310px; margin: auto;'></div></div>", uniqueId);
            panel.InnerHtml = sb.ToString();
            wrapper.InnerHtml = panel.ToString();
            return wrapper.ToString();
        }

        public static string GenerateCurvePortlet(PortletModel portlet, int userId)
        {
            string uniqueId = "curve_" + portlet.ConfigId.ToString();

            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " curve");
            wrapper.MergeAttribute("id", uniqueId);

            TagBuilder panel = new TagBuilder("div");
            panel.MergeAttribute("class", "panel panel-default");

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            sb.AppendFormat("<div class='panel-body padding-0'><div id='{0}_container' style='height: 310px; margin: auto;'></div></div>", uniqueId);
            panel.InnerHtml = sb.ToString();
            wrapper.InnerHtml = panel.ToString();
            return wrapper.ToString();
        }

        /// <summary>
        /// Builds the same markup as the chart generators above, plus a hidden, empty pre element
        /// after the panel inside the wrapper.
        /// </summary>
        public static string GenerateRegionalBreakdownPortlet(PortletModel portlet, int userId)
        {
            string uniqueId = "regional_" + portlet.ConfigId.ToString();

            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " regional");
            wrapper.MergeAttribute("id", uniqueId);

            TagBuilder panel = new TagBuilder("div");
            panel.MergeAttribute("class", "panel panel-default");

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            sb.AppendFormat("<div class='panel-body padding-0'><div id='{0}_container' style='height: 310px; margin: auto;'></div></div>", uniqueId);

            TagBuilder mapStorage = new TagBuilder("pre");
            // ConfigId 3 gives the id "regional_3_map". The string concatenation converts ConfigId
            // without an explicit ToString.
            mapStorage.MergeAttribute("id", "regional_" + portlet.ConfigId + "_map");
            mapStorage.MergeAttribute("style", "display:none;");
            
            panel.InnerHtml = sb.ToString();
            // The pre element is a sibling of the panel, not inside it, so the panel body holds
            // only the chart container.
            wrapper.InnerHtml = panel.ToString() + mapStorage.ToString();
            return wrapper.ToString();
        }

        /// <summary>
        /// Builds a single small widget with no panel around it, styled through a
        /// "widget-{iconClass}" class. Its content depends on userId, the Metric1 key and
        /// isAnalytics.
        /// </summary>
        public static string GenerateMetricPortlet(PortletModel portlet, int userId, bool isAnalytics)
        {
            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " overview");
            wrapper.MergeAttribute("id", "overview_" + portlet.ConfigId.ToString());

            StringBuilder sb = new StringBuilder();
            // A null or empty Metric1Icon falls back to "default", which gives the class
            // "widget-default".
            var iconClass = (portlet.Metric1Icon == "" || portlet.Metric1Icon == null) ? "default" : portlet.Metric1Icon;
            
            // For this user, an Audience metric on the dashboard gets an empty widget with class
            // "widget-null" instead.
            if (userId == 12349 && portlet.Metric1 == "Audience" && !isAnalytics)
            {
                // This branch ignores iconClass and fills the id, title and subtitle with empty
                // strings, so the value element's id is just "overview_". The comparison with
                // "Audience" is case-sensitive, so "audience" or any other key goes to the last
                // branch.
                sb.AppendFormat("<div class='widget widget-{0} widget-padding-sm' >", "null");
                sb.AppendFormat("<div class='widget-title'><div class='widget-int' id='overview_{0}'></div><div class='widget-title'>{1}</div><div class='widget-subtitle'>{2}</div></div></div>", "", "", "");
            }

            else if (userId == 12349 && portlet.Metric1 == "Audience" && isAnalytics)
            {
                // With isAnalytics set, the same user's Audience metric is replaced by a fixed
                // Sale metric: id "overview_sale", title "Sale" and subtitle "Conversion Sale".
                sb.AppendFormat("<div class='widget widget-{0} widget-padding-sm' >", iconClass);
                sb.AppendFormat("<div class='widget-title'><div class='widget-int' id='overview_{0}'></div><div class='widget-title'>{1}</div><div class='widget-subtitle'>{2}</div></div></div>", "sale", "Sale", "Conversion Sale");
            }
            else
            {
                sb.AppendFormat("<div class='widget widget-{0} widget-padding-sm' >", iconClass);
                // This is the general case, and it also needs Metric1 to be non-null for ToLower.
                sb.AppendFormat("<div class='widget-title'><div class='widget-int' id='overview_{0}'></div><div class='widget-title'>{1}</div><div class='widget-subtitle'>{2}</div></div></div>", portlet.Metric1.ToLower(), portlet.Metric1Name, portlet.Metric1Sub);
            }
            wrapper.InnerHtml = sb.ToString();
            return wrapper.ToString();
        }

        /// <summary>
        /// Builds a carousel widget with a slide for Metric1 and an optional slide for Metric2.
        /// Each slide has an empty value element, a title and a subtitle.
        /// </summary>
        public static string GenerateMetricSlidePortlet(PortletModel portlet, int userId)
        {
            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " overview");
            wrapper.MergeAttribute("id", "overview_" + portlet.ConfigId.ToString());

            StringBuilder sb = new StringBuilder();
            // Metric1Icon is not read here, so the widget class is always "widget-default".
            var iconClass = "default";
            sb.AppendFormat("<div class='widget widget-{0} widget-carousel'><div class='owl-carousel' id='owl-example'><div><div class='widget-title'><div class='widget-int' id='overview_{1}'></div></div><div class='widget-title'>{2}</div><div class='widget-subtitle'>{3}</div></div>", iconClass, portlet.Metric1.ToLower(), portlet.Metric1Name, portlet.Metric1Sub);
            
            // Only Metric2Name decides whether the second slide appears. When it does, Metric2
            // must be non-null for ToLower.
            if (!string.IsNullOrEmpty(portlet.Metric2Name)) {
                sb.AppendFormat("<div><div class='widget-title'><div class='widget-int' id='overview_{0}'></div></div><div class='widget-title'>{1}</div><div class='widget-subtitle'>{2}</div></div>", portlet.Metric2.ToLower(), portlet.Metric2Name, portlet.Metric2Sub);
            }

            // Closes the carousel div and the widget div opened in the first AppendFormat.
            // AppendLine also adds a newline.
            sb.AppendLine("</div></div>");
            wrapper.InnerHtml = sb.ToString();
            return wrapper.ToString();
        }

        /// <summary>
        /// Emits a small widget that holds an empty donut chart holder 105px high. No heading and
        /// no metric names are written.
        /// </summary>
        public static string GeneratePiePortlet(PortletModel portlet, int userId)
        {
            TagBuilder wrapper = new TagBuilder("div");
            wrapper.MergeAttribute("class", "col-md-" + portlet.Width.ToString() + " pie");
            wrapper.MergeAttribute("id", "pie_" + portlet.ConfigId.ToString());

            StringBuilder sb = new StringBuilder();

            var iconClass = (portlet.Metric1Icon == "" || portlet.Metric1Icon == null) ? "default" : portlet.Metric1Icon;

            sb.AppendFormat("<div class='widget widget-{0} widget-padding-sm' >", iconClass);
            // The trailing closing div ends the widget opened in the previous line.
            sb.AppendFormat("<div class='chart-holder pieChart' id='dashboard-donut-1' style='height: 105px;'></div></div>");
            wrapper.InnerHtml = sb.ToString();
            return wrapper.ToString();
        }
    }
}
