/*
 * Links a RegionCode to a language name and a culture string, all free text with no format check.
 */
namespace Partner.GarreLia.Entity
{
    public class LanguageMaster
    {
        public int Id { get; set; }
        public string RegionCode { get; set; }
        public string Language { get; set; }
        public string CultureInfo { get; set; }
    }
}
