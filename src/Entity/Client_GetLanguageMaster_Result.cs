/*
 * Holds one row linking an int Id and a RegionCode to a Language name and a CultureInfo string.
 */
namespace Partner.GarreLia.Entity
{
    public partial class Client_GetLanguageMaster_Result
    {
        public int Id { get; set; }
        public string RegionCode { get; set; }
        public string Language { get; set; }
        public string CultureInfo { get; set; }
    }
}
