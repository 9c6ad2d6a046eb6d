/*
 * Holds one log row with no logic: ids and names for a database, object and index, a partition
 * number, fragmentation and page count, start and end times, and SQL and error text.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class dba_indexDefragLog
    {
        public int indexDefrag_id { get; set; }
        public int databaseID { get; set; }
        public string databaseName { get; set; }
        public int objectID { get; set; }
        public string objectName { get; set; }
        public int indexID { get; set; }
        public string indexName { get; set; }
        public short partitionNumber { get; set; }
        public double fragmentation { get; set; }
        public int page_count { get; set; }
        public System.DateTime dateTimeStart { get; set; }
        /// <summary>
        /// dateTimeEnd and durationSeconds are nullable, so both can be null, while dateTimeStart,
        /// being non-nullable, always holds a value.
        /// </summary>
        public Nullable<System.DateTime> dateTimeEnd { get; set; }
        public Nullable<int> durationSeconds { get; set; }
        public string sqlStatement { get; set; }
        public string errorMessage { get; set; }
    }
}
