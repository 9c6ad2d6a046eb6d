/*
 * Holds one row naming a database, object and index by both integer id and string name, plus an
 * integer exclusionMask.
 */
namespace Partner.GarreLia.Entity
{
    public partial class dba_indexDefragExclusion
    {
        public int databaseID { get; set; }
        public string databaseName { get; set; }
        public int objectID { get; set; }
        public string objectName { get; set; }
        public int indexID { get; set; }
        public string indexName { get; set; }
        public int exclusionMask { get; set; }
    }
}
