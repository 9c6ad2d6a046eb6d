/*
 * Pairs an integer Id with a PageName string; plain data.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetPublisherPlacements_Result
    {
        public int Id { get; set; }
        public string PageName { get; set; }
    }
}
