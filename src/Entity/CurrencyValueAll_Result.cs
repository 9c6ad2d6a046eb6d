/*
 * Holds one row pairing a CurrencyCode string with a non-nullable decimal ConversionRate.
 */
namespace Partner.GarreLia.Entity
{
    public partial class CurrencyValueAll_Result
    {
        public string CurrencyCode { get; set; }
        public decimal ConversionRate { get; set; }
    }
}
