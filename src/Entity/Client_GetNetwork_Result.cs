/*
 * Holds one row pairing a NetworkCode string with a NetworkName string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Client_GetNetwork_Result
    {
        public string NetworkCode { get; set; }
        public string NetworkName { get; set; }
    }
}
