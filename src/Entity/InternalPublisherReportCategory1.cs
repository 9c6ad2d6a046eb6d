/*
 * Pairs an Id with a single ReportCategory string and holds nothing else.
 */
namespace Partner.GarreLia.Entity
{
    public class InternalPublisherReportCategory1
    {
        public int Id { get; set; }
        public string ReportCategory { get; set; }
    }
}
