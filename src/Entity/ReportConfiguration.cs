/*
 * Stores one column setting for a report, keyed by user, channel and report type. It carries the
 * column's order, name, index, key and status flags, alignment, label, width and the date it was
 * added.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class ReportConfiguration
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> ChannelId { get; set; }
        public string ReportType { get; set; }
        public Nullable<int> ColumnOrder { get; set; }
        public string ColumnName { get; set; }
        /// <summary>
        /// ColumnIndex is a string while ColumnOrder is an int?, so sorting by ColumnIndex orders
        /// as text, e.g. "10" before "9".
        /// </summary>
        public string ColumnIndex { get; set; }
        /// <summary>
        /// ColumnKey and ColumnStatus are bool?, so a null means not set.
        /// </summary>
        public Nullable<bool> ColumnKey { get; set; }
        public Nullable<bool> ColumnStatus { get; set; }
        public string TextAlignment { get; set; }
        public string ColumnLabel { get; set; }
        public Nullable<int> ColumnWidth { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
    }
}
