/*
 * Carries one portlet's settings: the config, channel and portlet ids it belongs to, its position,
 * width and row, a name and a subtitle, and four metric slots.
 */
namespace Partner.GarreLia.Models
{
    public class PortletModel
    {
        public int ConfigId { get; set; }
        public int ChannelId { get; set; }
        public int PortletId { get; set; }
        public string PortletName { get; set; }
        public string Position { get; set; }
        public int Width { get; set; }
        public int Row { get; set; }
        /// <summary>
        /// Each of metrics 1 to 4 has a value string with its own Name and Icon strings; only slots
        /// 1 and 2 also have a Sub string.
        /// </summary>
        public string Metric1 { get; set; }
        public string Metric1Name { get; set; }
        public string Metric1Icon { get; set; }
        public string Metric2 { get; set; }
        public string Metric2Name { get; set; }
        public string Metric2Icon { get; set; }
        public string Metric3 { get; set; }
        public string Metric3Name { get; set; }
        public string Metric3Icon { get; set; }
        public string Metric4 { get; set; }
        public string Metric4Name { get; set; }
        public string Metric4Icon { get; set; }
        public string Metric1Sub { get; set; }
        public string Metric2Sub { get; set; }
        public string PortletSubTitle { get; set; }
    }
}
