/*
 * Pairs an integer Id with a PageName string and nothing else. Both can be set freely.
 */
namespace Partner.GarreLia.Entity
{
    public partial class PublisherPagesLoad
    {
        public int Id { get; set; }
        public string PageName { get; set; }
    }
}
