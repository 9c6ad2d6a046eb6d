/*
 * Carries a page's Id, Alias and PageName along with FirstName and PublisherSite strings; Id is
 * the only value-type member.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetPublisherPageList_Result
    {
        public string FirstName { get; set; }
        public int Id { get; set; }
        public string Alias { get; set; }
        public string PageName { get; set; }
        public string PublisherSite { get; set; }
    }
}
