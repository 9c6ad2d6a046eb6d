/*
 * Builds dashboard HTML on the server and returns it as MvcHtmlString values for Razor views: a
 * top channel menu, a left sidebar with links under each channel, radio and checkbox lists, and a
 * grid of portlet panels. Each navigation helper walks the active channels and marks one as
 * current from the route id, where zero means the channel flagged DeafultView. DashboardContent
 * groups PortletModel records by Row, orders them by Position, and passes each one by PortletId to
 * a public Generate method that returns one column's markup as a string. Most portlets emit empty
 * elements with predictable ids built from ConfigId or the lower-cased metric key, and carry no
 * data values themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using Partner.GarreLia.Models;
namespace Partner.GarreLia.Helpers
{
    /// <summary>
    /// Each public method that takes this HtmlHelper is an extension method, called from a view as
    /// Html.MainNavigation(channels, id) and so on; the Generate methods are plain static calls
    /// that return strings.
    /// </summary>
    public static class MVCHelpers
    {
        /// <summary>
        /// Renders a ul with id main-menu holding one li per channel whose IsActive is true, in
        /// list order. The current channel gets class top-nav-active and plain text; every other
        /// channel gets top-nav-inactive and a link to /Dashboard/Index/{ChannelId}. With id 0,
        /// every active channel with DeafultView set counts as current; with id 5, the channel
        /// whose ChannelId is 5 does. An empty or all-inactive list yields an empty ul.
        /// </summary>
        public static MvcHtmlString MainNavigation(this HtmlHelper helper, List<ChannelsModel> channels, int id)
        {
            TagBuilder mainNavigation = new TagBuilder("ul");
            mainNavigation.MergeAttribute("id", "main-menu");
            StringBuilder parts = new StringBuilder();
            // Inactive channels are skipped entirely, even when their ChannelId equals id.
            foreach (ChannelsModel m in channels.Where(m => m.IsActive))
            {
                TagBuilder li = new TagBuilder("li");
                // Both branches produce identical markup and differ only in how the channel is
                // selected. Example: id 0 with channels A (DeafultView) and B gives A as active
                // text and B as a link.
                if (m.DeafultView && id == 0)
                {
                    li.MergeAttribute("class", "top-nav-active");
                    // SetInnerText HTML-encodes ChannelDesc, so a character like < or & in a name
                    // shows as text instead of markup.
                    li.SetInnerText(m.ChannelDesc);
                }
                else if (m.ChannelId == id)
                {
                    li.MergeAttribute("class", "top-nav-active");
                    li.SetInnerText(m.ChannelDesc);
                }
                else
                {
                    li.MergeAttribute("class", "top-nav-inactive");
                    TagBuilder a = new TagBuilder("a");
                    a.MergeAttribute("href", "/Dashboard/Index/" + m.ChannelId);
                    a.SetInnerText(m.ChannelDesc);
                    // Assigning InnerHtml inserts the anchor unencoded; its text was already
                    // encoded by SetInnerText.
                    li.InnerHtml = a.ToString();
                }
                parts.Append(li.ToString());
            }
            mainNavigation.InnerHtml = parts.ToString();
            // Wrapping the string in MvcHtmlString tells Razor it is already markup, so writing it
            // with @ does not escape it.
            MvcHtmlString navigation = new MvcHtmlString(mainNavigation.ToString());
            return navigation;

        }

        /// <summary>
        /// Returns a run of li elements with no enclosing list, one per active channel. Each holds
        /// a '#' anchor with the channel's icon class and name, followed by a nested ul of three
        /// links to the DashboardNew, AnalyticsNew and Audience Index actions, each ending in the
        /// ChannelId. The current channel gets class xn-openable active and the others get
        /// xn-openable. ActionName picks which nested item is also marked active, and the value
        /// SiteAdmin stops the id-0 default channel from opening.
        /// </summary>
        public static MvcHtmlString LeftNavigation(this HtmlHelper helper, List<ChannelsModel> channels, int id, int userId, string ActionName = "")
        {
            StringBuilder parts = new StringBuilder();
            foreach (ChannelsModel m in channels.Where(m => m.IsActive))
            {
                TagBuilder upLi = new TagBuilder("li");
                TagBuilder upLiA = new TagBuilder("a");
                upLiA.MergeAttribute("href", "#");
                TagBuilder upLiAIcon = new TagBuilder("span");
                // IconImg is used verbatim as the span's class list, e.g. "fa fa-bar-chart-o".
                upLiAIcon.MergeAttribute("class", m.IconImg);
                TagBuilder upLiAText = new TagBuilder("span");
                upLiAText.MergeAttribute("class", "xn-text");
                upLiAText.SetInnerText(m.ChannelDesc);
                // Inside the top anchor, the icon span comes before the text span.
                upLiA.InnerHtml = upLiAIcon.ToString() + upLiAText.ToString();
                TagBuilder downUl = new TagBuilder("ul");
                TagBuilder downUlLi = new TagBuilder("li");
                TagBuilder downUlLiA = new TagBuilder("a");
                downUlLiA.MergeAttribute("href", "/DashboardNew/Index/" + m.ChannelId);
                TagBuilder downUlLiAIcon = new TagBuilder("span");
                downUlLiAIcon.MergeAttribute("class", "fa fa-desktop");
                TagBuilder downUlLiAText = new TagBuilder("span");
                downUlLiAText.MergeAttribute("class", "xn-text");
                downUlLiAText.SetInnerText("Dashboard");
                // The link body is the literal word, assigned as raw InnerHtml.
                downUlLiA.InnerHtml = "Dashboard";

                TagBuilder downUlLiAnalytics = new TagBuilder("li");
                TagBuilder downUlLiAAnalytics = new TagBuilder("a");
                downUlLiAAnalytics.MergeAttribute("href", "/AnalyticsNew/Index/" + m.ChannelId);
                TagBuilder downUlLiAIconAnalytics = new TagBuilder("span");
                downUlLiAIconAnalytics.MergeAttribute("class", "fa fa-bar-chart-o");
                TagBuilder downUlLiATextAnalytics = new TagBuilder("span");
                downUlLiATextAnalytics.MergeAttribute("class", "xn-text");
                downUlLiATextAnalytics.SetInnerText("Analytics");
                downUlLiAAnalytics.InnerHtml = "Analytics";
                downUlLiAnalytics.InnerHtml = downUlLiAAnalytics.ToString();

                TagBuilder downUlLiAudience = new TagBuilder("li");
                TagBuilder downUlLiAAudience = new TagBuilder("a");
                downUlLiAAudience.MergeAttribute("href", "/Audience/Index/" + m.ChannelId);
                TagBuilder downUlLiAIconAudience = new TagBuilder("span");
                downUlLiAIconAudience.MergeAttribute("class", "fa fa-bar-chart-o");
                TagBuilder downUlLiATextAudience = new TagBuilder("span");
                downUlLiATextAudience.MergeAttribute("class", "xn-text");
                downUlLiATextAudience.SetInnerText("Audience");
                downUlLiAAudience.InnerHtml = "Audience";
                downUlLiAudience.InnerHtml = downUlLiAAudience.ToString();

                // Example: id 0 with ActionName AnalyticsNew opens the DeafultView channel and
                // marks its Analytics item active. With ActionName SiteAdmin this branch is
                // skipped, so when id is 0 a channel opens only if its ChannelId is 0.
                if (m.DeafultView && id == 0 && ActionName != "SiteAdmin")
                {
                    upLi.MergeAttribute("class", "xn-openable active");
                    // The three checks are independent, exact and case-sensitive; any other
                    // ActionName, including the default empty string, opens the channel with no
                    // sub-item marked.
                    if (ActionName == "DashboardNew")
                        downUlLi.MergeAttribute("class", "active");
                    if (ActionName == "AnalyticsNew")
                        downUlLiAnalytics.MergeAttribute("class", "active");
                    if (ActionName == "Audience")
                        downUlLiAudience.MergeAttribute("class", "active");
                }
                else if (m.ChannelId == id)
                {
                    // This branch repeats the sub-item marking for the channel picked by
                    // ChannelId, and it applies whatever ActionName is, SiteAdmin included.
                    upLi.MergeAttribute("class", "xn-openable active");
                    if (ActionName == "DashboardNew")
                        downUlLi.MergeAttribute("class", "active");
                    if (ActionName == "AnalyticsNew")
                        downUlLiAnalytics.MergeAttribute("class", "active");
                    if (ActionName == "Audience")
                        downUlLiAudience.MergeAttribute("class", "active");

                }
                else
                {
                    upLi.MergeAttribute("class", "xn-openable");
                }
                // The Dashboard item's content is set here, after its class may have been merged
                // above. It must come before downUl is serialized below, because ToString captures
                // the tag's state at that moment.
                downUlLi.InnerHtml = downUlLiA.ToString();
                // The nested list holds, in order, the Dashboard link, the Analytics link and
                // the Audience link.
                downUl.InnerHtml = downUlLi.ToString() + downUlLiAnalytics.ToString() + downUlLiAudience.ToString();

                // Inside each li, the top anchor precedes the nested ul.
                upLi.InnerHtml = upLiA.ToString() + downUl.ToString();
                parts.Append(upLi.ToString());
            }
            MvcHtmlString navigation = new MvcHtmlString(parts.ToString());
            return navigation;

        }

        /// <summary>
        /// Lays out the dashboard grid in two passes. The first takes each distinct Row, ascending,
        /// that contains a portlet with id 10, 11 or 12, and wraps that row's metric widgets in one
        /// fixed Key Performance Indicators panel. The second takes each distinct Row that contains
        /// any other id and emits a plain row div. All output from the first pass comes before the
        /// second, whatever the row numbers. Within a row, portlets go in Position order, and an id
        /// with no case adds nothing.
        /// </summary>
        public static MvcHtmlString DashboardContent(this HtmlHelper helper, List<PortletModel> portlets)
        {
            StringBuilder portlet = new StringBuilder();
            // The ids 10, 11 and 12 select rows for the first pass and exclude them from the
            // second.
            int[] test = { 10, 11, 12 };

            // Example: portlets (id 11, row 1, pos 2), (id 10, row 1, pos 1) and (id 5, row 2)
            // give a panel with the id-10 widget and then the id-11 carousel, followed by a row
            // div holding the trend panel.
            foreach (int i in portlets.Where(m => test.Contains(m.PortletId)).OrderBy(m => m.Row).Select(m => m.Row).Distinct())
            {
                TagBuilder topRow = new TagBuilder("div");
                topRow.MergeAttribute("class", "row");
                StringBuilder topRowPortlets = new StringBuilder();
                // The inner query takes every portlet in the row, not just ids 10 to 12. A row
                // that mixes both kinds is therefore visited by both passes, and each pass renders
                // only the ids its switch handles.
                foreach (PortletModel p in portlets.Where(m => m.Row == i).OrderBy(m => m.Position))
                {
                    switch (p.PortletId)
                    {
                        case 10:
                            topRowPortlets.Append(GenerateMetricPortlet(p));
                            break;
                        case 11:
                            topRowPortlets.Append(GenerateMetricSlidePortlet(p));
                            break;
                        case 12:
                            topRowPortlets.Append(GeneratePiePortlet(p));
                            break;
                        default:
                            break;
                    }
                }
                StringBuilder topRowPanel = new StringBuilder();
                // This literal opens the row, column and panel divs and closes only the heading,
                // so it must be followed by the append below, which closes the panel body and the
                // three open divs. It has no format items, and any brace added here would be read
                // as one.
                topRowPanel.AppendFormat("<div class='row'><div class='col-md-12'><div class='panel panel-default'><div class='panel-heading'><div class='panel-title-box'><h3>Key Performance Indicators</h3><span>Yesterday</span></div></div>");
                topRow.InnerHtml = topRowPortlets.ToString();
                // The row's widgets go inside the panel body, taken from topRowPortlets rather
                // than from topRow.
                topRowPanel.AppendFormat("<div class='panel-body padding-0'>{0}</div></div></div></div>", topRowPortlets.ToString());
                portlet.Append(topRowPanel.ToString());
            }


            // A row whose only portlets have unknown ids, such as 13, still yields an empty row
            // div here, because the row is selected before the switch runs.
            foreach (int i in portlets.Where(m => !test.Contains(m.PortletId)).OrderBy(m => m.Row).Select(m => m.Row).Distinct())
            {
                TagBuilder row = new TagBuilder("div");
                row.MergeAttribute("class", "row");
                StringBuilder rowPortlets = new StringBuilder();
                foreach (PortletModel p in portlets.Where(m => m.Row == i).OrderBy(m => m.Position))
                {
                    switch (p.PortletId)
                    {
                        case 1:
                            rowPortlets.Append(GenerateOverviewPortlet(p));
                            break;
                        case 2:
                            rowPortlets.Append(GenerateKeyMetric1Portlet(p));
                            break;
                        case 3:
                            rowPortlets.Append(GenerateKeyMetric2Portlet(p));
                            break;
                        case 4:
                            rowPortlets.Append(GenerateKeyMetric3Portlet(p));
                            break;
                        case 5:
                            rowPortlets.Append(GenerateTrendPortlet(p));
                            break;
                        case 6:
                            rowPortlets.Append(GenerateDistributionPortlet(p));
                            break;
                        case 7:
                            rowPortlets.Append(GenerateReachPortlet(p));
                            break;
                        case 8:
                            rowPortlets.Append(GenerateCurvePortlet(p));
                            break;
                        case 9:
                            rowPortlets.Append(GenerateRegionalBreakdownPortlet(p));
                            break;
                        default:
                            break;
                    }
                }
                // The row div has class row and holds the portlet columns in Position order.
                row.InnerHtml = rowPortlets.ToString();
                portlet.Append(row.ToString());
            }

            return new MvcHtmlString(portlet.ToString());
        }

        /// <summary>
        /// Renders each DropDownModel as a labelled checkbox through CreateOptions; an empty list
        /// gives an empty string.
        /// </summary>
        public static MvcHtmlString DropdownCheckbox(this HtmlHelper helper, List<DropDownModel> dropdown)
        {

            return new MvcHtmlString(CreateOptions(dropdown));
        }

        /// <summary>
        /// Renders each DropDownModel as a labelled radio button through CreateParts.
        /// </summary>
        public static MvcHtmlString RadioButtonHelper(this HtmlHelper helper, List<DropDownModel> dropdown)
        {

            return new MvcHtmlString(CreateParts(dropdown));
        }

        /// <summary>
        /// Builds one div per item with class report-list and id Key_id; e.g. Key "daily" gives a
        /// div daily_id around an input with id daily. Every radio shares the name ReportType, so
        /// the browser lets only one be checked and submits its Value under that name. AppendLine
        /// puts each div on its own line.
        /// </summary>
        private static string CreateParts(List<DropDownModel> dropdown)
        {
            StringBuilder parts = new StringBuilder();
            foreach (DropDownModel part in dropdown)
            {
                TagBuilder dv = new TagBuilder("div");
                dv.MergeAttribute("class", "report-list");
                dv.MergeAttribute("id", part.Key + "_id");

                TagBuilder radio = new TagBuilder("input");
                radio.MergeAttribute("type", "radio");
                radio.MergeAttribute("value", part.Value);
                // The id comes from Key, which the label's for attribute points at.
                radio.MergeAttribute("id", part.Key);
                radio.MergeAttribute("name", "ReportType");
                TagBuilder label = new TagBuilder("label");
                label.MergeAttribute("for", part.Key);
                label.MergeAttribute("class", "report-label");
                // The label shows the encoded Value and is tied to the radio by for=Key, so
                // clicking the text selects the input.
                label.SetInnerText(part.Value);
                dv.InnerHtml = radio.ToString() + label.ToString();
                parts = parts.AppendLine(dv.ToString());
            }
            return parts.ToString();
        }

        /// <summary>
        /// Builds one div per item with class group-list and id Key_id, holding a checkbox and its
        /// label. Unlike the radios, each checkbox is named after its own Value, so checked boxes
        /// submit independently.
        /// </summary>
        private static string CreateOptions(List<DropDownModel> dropdown)
        {
            StringBuilder parts = new StringBuilder();
            foreach (DropDownModel part in dropdown)
            {
                TagBuilder dv = new TagBuilder("div");
                dv.MergeAttribute("class", "group-list");
                dv.MergeAttribute("id", part.Key + "_id");

                TagBuilder checkbox = new TagBuilder("input");
                checkbox.MergeAttribute("type", "checkbox");
                checkbox.MergeAttribute("value", part.Value);
                checkbox.MergeAttribute("id", part.Key);
                checkbox.MergeAttribute("name", part.Value);
                // The click handler calls AddGrouping with the item's Key as a single-quoted
                // argument, e.g. AddGrouping('region').
                checkbox.MergeAttribute("onclick", "AddGrouping('" + part.Key + "')");
                TagBuilder label = new TagBuilder("label");
                label.MergeAttribute("for", part.Key);
                label.MergeAttribute("class", "grouping-label");
                label.SetInnerText(part.Value);
                dv.InnerHtml = checkbox.ToString() + label.ToString();
                parts = parts.AppendLine(dv.ToString());
            }
            return parts.ToString();
        }

        #region Dashboard


        /// <summary>
        /// Renders a one-value KPI widget in a col-md-{Width} column with id overview_{ConfigId}.
        /// The value element is left empty and gets the id overview_ plus the lower-cased Metric1,
        /// so Metric1 "Visits" gives overview_visits. Metric1 must be non-null, because ToLower is
        /// called on it.
        /// </summary>
        public static string GenerateMetricPortlet(PortletModel portlet)
        {
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} overview", portlet.Width));
            portletDiv.MergeAttribute("id", "overview_" + portlet.ConfigId);
            StringBuilder portletHtml = new StringBuilder();
            // A null or empty Metric1Icon falls back to "default", so the widget class becomes
            // widget-default; "success" would give widget-success.
            string iconValue = portlet.Metric1Icon == "" ? "default" : portlet.Metric1Icon == null ? "default" : portlet.Metric1Icon;
            portletHtml.AppendFormat("<div class='widget widget-{0} widget-padding-sm' >", iconValue);
            // The final closing tag ends the widget div opened by the previous append.
            portletHtml.AppendFormat("<div class='widget-title'><div class='widget-int' id='overview_{0}'></div><div class='widget-title'>{1}</div><div class='widget-subtitle'>{2}</div></div></div>",
                portlet.Metric1.ToLower(), portlet.Metric1Name, portlet.Metric1Sub);
            portletDiv.InnerHtml = portletHtml.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Renders a widget holding a 105px-high donut chart holder, in a column with class pie and
        /// id pie_{ConfigId}. The icon fallback matches the metric widget. The holder's own id is
        /// the fixed dashboard-donut-1, whatever the ConfigId.
        /// </summary>
        public static string GeneratePiePortlet(PortletModel portlet)
        {
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} pie", portlet.Width));
            portletDiv.MergeAttribute("id", "pie_" + portlet.ConfigId);
            StringBuilder portletHtml = new StringBuilder();
            string iconValue = portlet.Metric1Icon == "" ? "default" : portlet.Metric1Icon == null ? "default" : portlet.Metric1Icon;
            portletHtml.AppendFormat("<div class='widget widget-{0} widget-padding-sm' >", iconValue);
            // The concatenated literal has no format items, so it is appended unchanged.
            portletHtml.AppendFormat("<div class='chart-holder pieChart' id='dashboard-donut-1' style='height: 105px;'>" + "</div></div>");
            portletDiv.InnerHtml = portletHtml.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Renders a carousel widget whose slides each hold an empty value element with id
        /// overview_ plus the lower-cased metric key, a title and a subtitle. The first slide
        /// always comes from Metric1. A second slide from Metric2 is added only when Metric2Name is
        /// non-empty, so Metric2 may be null only in that case.
        /// </summary>
        public static string GenerateMetricSlidePortlet(PortletModel portlet)
        {
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} overview", portlet.Width));
            portletDiv.MergeAttribute("id", "overview_" + portlet.ConfigId);
            StringBuilder portletHtml = new StringBuilder();
            string iconValue = portlet.Metric1Icon == "" ? "default" : portlet.Metric1Icon == null ? "default" : portlet.Metric1Icon;
            // This opens the widget and owl-carousel divs and writes one complete slide; the
            // closing append below ends the two outer divs.
            portletHtml.AppendFormat("<div class='widget widget-{0} widget-carousel'><div class='owl-carousel' id='owl-example'><div><div class='widget-title'><div class='widget-int' id='overview_{1}'></div></div><div class='widget-title'>{2}</div><div class='widget-subtitle'>{3}</div></div>",
                iconValue, portlet.Metric1.ToLower(), portlet.Metric1Name, portlet.Metric1Sub);
            // Example: Metric2Name "Bounce" with Metric2 "Bounce" adds a slide whose value id is
            // overview_bounce.
            if (!string.IsNullOrEmpty(portlet.Metric2Name))
            {
                portletHtml.AppendFormat("<div><div class='widget-title'><div class='widget-int' id='overview_{0}'></div></div><div class='widget-title'>{1}</div><div class='widget-subtitle'>{2}</div></div>",
               portlet.Metric2.ToLower(), portlet.Metric2Name, portlet.Metric2Sub);
            }

            // Closes the carousel and widget divs; AppendLine also adds a newline inside the
            // column.
            portletHtml.AppendLine("</div></div>");
            portletDiv.InnerHtml = portletHtml.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Renders a titled panel with two icon-and-value widgets for Metric1 and Metric2, each
        /// with an empty num-count element whose id is overview_ plus the lower-cased key. The
        /// icons come verbatim from Metric1Icon and Metric2Icon with no default, and both Metric1
        /// and Metric2 must be non-null.
        /// </summary>
        public static string GenerateOverviewPortlet(PortletModel portlet)
        {
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} overview", portlet.Width));
            // The column id uses ConfigId with the same overview_ prefix as the value ids, e.g.
            // overview_4 beside overview_visits.
            portletDiv.MergeAttribute("id", "overview_" + portlet.ConfigId);
            TagBuilder portletHeader = new TagBuilder("div");
            portletHeader.MergeAttribute("class", "panel panel-default");
            StringBuilder portletHtml = new StringBuilder();
            portletHtml.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            portletHtml.AppendFormat("<div class='panel-body'><div class='widget widget-default widget-item-icon'><div class='widget-item-left'><span class='{0}'></span></div>",
                portlet.Metric1Icon);
            portletHtml.AppendFormat("<div class='widget-data'><div class='widget-int num-count' id='{0}'></div><div class='widget-title'>{1}</div></div></div>",
                "overview_" + portlet.Metric1.ToLower(), portlet.Metric1Name);
            portletHtml.AppendFormat("<div class='widget widget-default widget-item-icon'><div class='widget-item-left'><span class='{0}'></span></div>",
             portlet.Metric2Icon);
            // The last three closing tags end the data block, the second widget and the panel body
            // opened above.
            portletHtml.AppendFormat("<div class='widget-data'><div class='widget-int num-count' id='{0}'></div><div class='widget-title'>{1}</div></div></div></div>",
                "overview_" + portlet.Metric2.ToLower(), portlet.Metric2Name);
            portletHeader.InnerHtml = portletHtml.ToString();
            portletDiv.InnerHtml = portletHeader.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Renders a titled panel with one empty 310px chart container. The column id is
        /// trend_{ConfigId} and the container id adds _container, so ConfigId 7 gives trend_7 and
        /// trend_7_container.
        /// </summary>
        public static string GenerateTrendPortlet(PortletModel portlet)
        {
            string div = "trend_" + portlet.ConfigId;
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} trend", portlet.Width));
            portletDiv.MergeAttribute("id", div);
            TagBuilder portletHeader = new TagBuilder("div");
            portletHeader.MergeAttribute("class", "panel panel-default");
            StringBuilder portletHtml = new StringBuilder();
            portletHtml.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            portletHtml.AppendFormat("<div class='panel-body padding-0'><div id='{0}_container' style='height: 310px; margin: auto;'></div></div>",
            div);
            portletHeader.InnerHtml = portletHtml.ToString();
            portletDiv.InnerHtml = portletHeader.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Builds the same panel as the trend portlet, with the prefix distribution_ and column
        /// class distribution.
        /// </summary>
        public static string GenerateDistributionPortlet(PortletModel portlet)
        {
            string div = "distribution_" + portlet.ConfigId;
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} distribution", portlet.Width));
            portletDiv.MergeAttribute("id", div);
            TagBuilder portletHeader = new TagBuilder("div");
            portletHeader.MergeAttribute("class", "panel panel-default");
            StringBuilder portletHtml = new StringBuilder();
            portletHtml.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            portletHtml.AppendFormat("<div class='panel-body padding-0'><div id='{0}_container' style='height: 310px; margin: auto;'></div></div>",
           div);
            portletHeader.InnerHtml = portletHtml.ToString();
            portletDiv.InnerHtml = portletHeader.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Builds the same panel as the trend portlet, with the prefix reach_ and column class
        /// reach.
        /// </summary>
        public static string GenerateReachPortlet(PortletModel portlet)
        {
            string div = "reach_" + portlet.ConfigId;
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} reach", portlet.Width));
            portletDiv.MergeAttribute("id", div);
            TagBuilder portletHeader = new TagBuilder("div");
            portletHeader.MergeAttribute("class", "panel panel-default");
            StringBuilder portletHtml = new StringBuilder();
            portletHtml.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            portletHtml.AppendFormat("<div class='panel-body padding-0'><div id='{0}_container' style='height: 310px; margin: auto;'></div></div>",
           div);
            portletHeader.InnerHtml = portletHtml.ToString();
            portletDiv.InnerHtml = portletHeader.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Builds the same panel as the trend portlet, with the prefix curve_ and column class
        /// curve.
        /// </summary>
        public static string GenerateCurvePortlet(PortletModel portlet)
        {
            string div = "curve_" + portlet.ConfigId;
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} curve", portlet.Width));
            portletDiv.MergeAttribute("id", div);
            TagBuilder portletHeader = new TagBuilder("div");
            portletHeader.MergeAttribute("class", "panel panel-default");
            StringBuilder portletHtml = new StringBuilder();
            portletHtml.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            portletHtml.AppendFormat("<div class='panel-body padding-0'><div id='{0}_container' style='height: 310px; margin: auto;'></div></div>",
           div);
            portletHeader.InnerHtml = portletHtml.ToString();
            portletDiv.InnerHtml = portletHeader.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Builds the same panel as the trend portlet with the prefix regional_, and adds a hidden,
        /// empty pre element with id regional_{ConfigId}_map after the panel inside the column.
        /// </summary>
        public static string GenerateRegionalBreakdownPortlet(PortletModel portlet)
        {
            string div = "regional_" + portlet.ConfigId;
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} regional", portlet.Width));
            portletDiv.MergeAttribute("id", div);
            TagBuilder portletHeader = new TagBuilder("div");
            portletHeader.MergeAttribute("class", "panel panel-default");
            StringBuilder portletHtml = new StringBuilder();
            portletHtml.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            portletHtml.AppendFormat("<div class='panel-body padding-0'><div id='{0}_container' style='height: 310px; margin: auto;'></div></div>",
           div);
            TagBuilder code = new TagBuilder("pre");
            code.MergeAttribute("id", "regional_" + portlet.ConfigId + "_map");
            code.MergeAttribute("style", "display:none;");

            portletHeader.InnerHtml = portletHtml.ToString();
            // The pre is a sibling of the panel, not inside its body.
            portletDiv.InnerHtml = portletHeader.ToString() + code.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Renders a panel with one full-width primary widget for Metric1 and two half-width
        /// widgets for Metric2 and Metric3. Each value element is empty and has the id metric_ plus
        /// the lower-cased key. ToString is called on each key first, so none of them may be null.
        /// </summary>
        public static string GenerateKeyMetric1Portlet(PortletModel portlet)
        {
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} metric-type-1", portlet.Width));
            portletDiv.MergeAttribute("id", "metric_" + portlet.ConfigId);
            TagBuilder portletHeader = new TagBuilder("div");
            portletHeader.MergeAttribute("class", "panel panel-default");
            StringBuilder portletHtml = new StringBuilder();
            portletHtml.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            portletHtml.AppendFormat("<div class='panel-body'><div class='col-md-12'><div class='widget widget-primary'><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div>",
                portlet.Metric1Name, portlet.Metric1.ToString().ToLower());
            portletHtml.AppendFormat("<div class='col-md-6'><div class='widget widget-default' ><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div>",
                portlet.Metric2Name, portlet.Metric2.ToString().ToLower());
            // The extra closing tag ends the panel-body div opened in the first body append.
            portletHtml.AppendFormat("<div class='col-md-6'><div class='widget widget-default'><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div></div>",
                portlet.Metric3Name, portlet.Metric3.ToString().ToLower());
            portletHeader.InnerHtml = portletHtml.ToString();
            portletDiv.InnerHtml = portletHeader.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Renders half-width widgets for Metric1 through Metric4 in the same panel layout, sharing
        /// the metric-type-1 column class with GenerateKeyMetric1Portlet; col-md-6 sets them out as
        /// two rows of two.
        /// </summary>
        public static string GenerateKeyMetric2Portlet(PortletModel portlet)
        {
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} metric-type-1", portlet.Width));
            portletDiv.MergeAttribute("id", "metric_" + portlet.ConfigId);
            TagBuilder portletHeader = new TagBuilder("div");
            portletHeader.MergeAttribute("class", "panel panel-default");
            StringBuilder portletHtml = new StringBuilder();
            portletHtml.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            portletHtml.AppendFormat("<div class='panel-body'><div class='col-md-6'><div class='widget widget-default'><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div>",
                portlet.Metric1Name, portlet.Metric1.ToString().ToLower());
            portletHtml.AppendFormat("<div class='col-md-6'><div class='widget widget-default' ><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div>",
                portlet.Metric2Name, portlet.Metric2.ToString().ToLower());
            portletHtml.AppendFormat("<div class='col-md-6'><div class='widget widget-default' ><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div>",
                portlet.Metric3Name, portlet.Metric3.ToString().ToLower());
            portletHtml.AppendFormat("<div class='col-md-6'><div class='widget widget-default'><div class='widget-title'>{0}</div><div class='widget-int' id='metric_{1}'></div></div></div></div>",
                portlet.Metric4Name, portlet.Metric4.ToString().ToLower());
            portletHeader.InnerHtml = portletHtml.ToString();
            portletDiv.InnerHtml = portletHeader.ToString();
            return portletDiv.ToString();
        }

        /// <summary>
        /// Renders one half-width widget for Metric1, with title, subtitle and an empty value
        /// element, beside a 280px donut chart holder, in a column with class metric-type-3.
        /// </summary>
        public static string GenerateKeyMetric3Portlet(PortletModel portlet)
        {
            TagBuilder portletDiv = new TagBuilder("div");
            portletDiv.MergeAttribute("class", string.Format("col-md-{0} metric-type-3", portlet.Width));
            portletDiv.MergeAttribute("id", "metric_" + portlet.ConfigId);
            TagBuilder portletHeader = new TagBuilder("div");
            portletHeader.MergeAttribute("class", "panel panel-default");
            StringBuilder portletHtml = new StringBuilder();
            portletHtml.AppendFormat("<div class='panel-heading'><div class='panel-title-box'><h3>{0}</h3><span>{1}</span></div></div>", portlet.PortletName, portlet.PortletSubTitle);
            portletHtml.AppendFormat("<div class='panel-body'><div class='col-md-6' style='margin-top:7%;'><div class='widget widget-default'><div class='widget-title'>{0}</div><div class='widget-subtitle'>{1}</div><div class='widget-int' id='metric_{2}'></div></div></div>",
                portlet.Metric1Name, portlet.Metric1Sub, portlet.Metric1.ToString().ToLower());
            // The chart holder carries the same fixed id as the pie portlet's, and the trailing
            // tag closes the panel body.
            portletHtml.AppendFormat("<div class='col-md-6'><div class='chart-holder pieChart' id='dashboard-donut-1' style='height: 280px;'></div></div></div>");
            portletHeader.InnerHtml = portletHtml.ToString();
            portletDiv.InnerHtml = portletHeader.ToString();
            return portletDiv.ToString();
        }
        #endregion

    }
}
