/*
 * Widget placement for a user and channel: a widget id and name, a row and column with a position
 * string, and up to four metric slots.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class ClientConfiguration
    {
        public int ConfigId { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> ChannelId { get; set; }
        public Nullable<int> WidgetId { get; set; }
        public string WidgetName { get; set; }
        /// <summary>
        /// Row_Num and Col are nullable, so a widget can exist with no grid position set.
        /// </summary>
        public Nullable<int> Row_Num { get; set; }
        public Nullable<int> Col { get; set; }
        public string Position { get; set; }
        /// <summary>
        /// Metric slots are numbered 1 to 4, each with matching Name and Icon fields, but only
        /// slots 1 and 2 have a Sub field.
        /// </summary>
        public string Metric1 { get; set; }
        public string Metric2 { get; set; }
        public string Metric3 { get; set; }
        public string Metric4 { get; set; }
        public string Metric1Name { get; set; }
        public string Metric2Name { get; set; }
        public string Metric3Name { get; set; }
        public string Metric4Name { get; set; }
        public string Metric1Icon { get; set; }
        public string Metric2Icon { get; set; }
        public string Metric3Icon { get; set; }
        public string Metric4Icon { get; set; }
        public string Metric1Sub { get; set; }
        public string Metric2Sub { get; set; }
        public string WidgetSubName { get; set; }
        public Nullable<System.DateTime> AddedDate { get; set; }
    }
}
