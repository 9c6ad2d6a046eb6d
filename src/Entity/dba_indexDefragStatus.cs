/*
 * Holds one status row with no logic: database, object and index ids and names, partition,
 * fragmentation, page and scan counts, scan and defrag dates, a print flag and an exclusion mask.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class dba_indexDefragStatus
    {
        public int databaseID { get; set; }
        public string databaseName { get; set; }
        public int objectID { get; set; }
        public int indexID { get; set; }
        public short partitionNumber { get; set; }
        public double fragmentation { get; set; }
        public int page_count { get; set; }
        /// <summary>
        /// range_scan_count is a long while page_count is an int, so only the scan count can exceed
        /// int.MaxValue.
        /// </summary>
        public long range_scan_count { get; set; }
        public string schemaName { get; set; }
        public string objectName { get; set; }
        public string indexName { get; set; }
        public System.DateTime scanDate { get; set; }
        public Nullable<System.DateTime> defragDate { get; set; }
        public bool printStatus { get; set; }
        public int exclusionMask { get; set; }
    }
}
