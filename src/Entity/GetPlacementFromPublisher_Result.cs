/*
 * Pairs an integer Id with a PageName string; plain data only.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetPlacementFromPublisher_Result
    {
        public int Id { get; set; }
        public string PageName { get; set; }
    }
}
