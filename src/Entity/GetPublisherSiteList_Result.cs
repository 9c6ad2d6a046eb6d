/*
 * Pairs an integer Id with a PublisherSite string.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetPublisherSiteList_Result
    {
        public int Id { get; set; }
        public string PublisherSite { get; set; }
    }
}
