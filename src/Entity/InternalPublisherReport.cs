/*
 * Describes a saved publisher report definition as plain properties: its name, grouping, visible
 * columns, date range and filter values.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public class InternalPublisherReport
    {
        public int Id { get; set; }
        public string ReportName { get; set; }
        public string GroupBy { get; set; }
        public Nullable<int> Channel { get; set; }
        public Nullable<int> ReportType { get; set; }
        /// <summary>
        /// ColumnsVisible, GroupBy, PublisherId, PlacementId and PermissionId are strings, so any
        /// list or number format they carry is left to the code that reads them.
        /// </summary>
        public string ColumnsVisible { get; set; }
        /// <summary>
        /// FromDate and ToDate are nullable on their own, and nothing here stops FromDate from
        /// falling after ToDate.
        /// </summary>
        public Nullable<System.DateTime> FromDate { get; set; }
        public Nullable<System.DateTime> ToDate { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public string PublisherId { get; set; }
        public string PlacementId { get; set; }
        public string PermissionId { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> UserId { get; set; }
    }
}
