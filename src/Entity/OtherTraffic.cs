/*
 * Links a placement string to a required integer publisher id.
 */
namespace Partner.GarreLia.Entity
{
    public class OtherTraffic
    {
        public int id { get; set; }
        public int PublisherID { get; set; }
        public string Placement { get; set; }
    }
}
