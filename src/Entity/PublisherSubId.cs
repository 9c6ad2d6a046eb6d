/*
 * Maps a SubId string to a program, region and network code. All four are unchecked strings.
 */
namespace Partner.GarreLia.Entity
{
    public partial class PublisherSubId
    {
        public int Id { get; set; }
        public string SubId { get; set; }
        public string Programcode { get; set; }
        public string Regioncode { get; set; }
        public string Networkcode { get; set; }
    }
}
