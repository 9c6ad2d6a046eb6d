/*
 * Holds one result row pairing a permission string with an int ID and program, region and network
 * names.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Client_ByUserID_Result
    {
        public string UserPermission { get; set; }
        public int ID { get; set; }
        public string ProgramName { get; set; }
        public string RegionName { get; set; }
        public string NetworkCode { get; set; }
    }
}
