/*
 * Holds one row pairing an int ID with one splitdata string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class fnSplitString_Result
    {
        public int ID { get; set; }
        public string splitdata { get; set; }
    }
}
