/*
 * Pairs an integer id with a media type name and has no behaviour.
 */
namespace Partner.GarreLia.Entity
{
    public class MediaTypeMaster
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
