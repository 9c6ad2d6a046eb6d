/*
 * Pairs a string name with an integer y value.
 */
namespace Partner.GarreLia.Models
{
    public class PieModel
    {
        public string name { get; set; }
        public int y { get; set; }
    }
}
