/*
 * Holds a page's Id, Alias and PageName with FirstName, PublisherSite and MediaType strings; apart
 * from MediaType it matches GetPublisherPageList_Result.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetPageList_Result
    {
        public string FirstName { get; set; }
        public int Id { get; set; }
        public string Alias { get; set; }
        public string PageName { get; set; }
        public string PublisherSite { get; set; }
        public string MediaType { get; set; }
    }
}
