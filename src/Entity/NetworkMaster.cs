/*
 * Pairs a network code with its name and has no numeric id.
 */
namespace Partner.GarreLia.Entity
{
    public class NetworkMaster
    {
        public string NetworkCode { get; set; }
        public string NetworkName { get; set; }
    }
}
