/*
 * Pairs a firstname with a PageName; both are strings and may be null.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetPendingPlacement_Result
    {
        public string firstname { get; set; }
        public string PageName { get; set; }
    }
}
