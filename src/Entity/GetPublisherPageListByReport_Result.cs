/*
 * Holds FirstName, Id, Alias, PageName and PublisherSite, the same members as
 * GetPublisherPageList_Result, as a separate type.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetPublisherPageListByReport_Result
    {
        public string FirstName { get; set; }
        public int Id { get; set; }
        public string Alias { get; set; }
        public string PageName { get; set; }
        public string PublisherSite { get; set; }
    }
}
