/*
 * Holds one dated decimal conversion rate for a currency code, with a reference to a
 * CurrencyMaster; setting that reference does not add this row to that master's CurrencyDailies.
 */
namespace Partner.GarreLia.Entity
{
    
    public partial class CurrencyDaily
    {
        public string CurrencyCode { get; set; }
        public System.DateTime ConversionDate { get; set; }
        public decimal ConversionRate { get; set; }
        public System.DateTime UpdatedDate { get; set; }
    
        public virtual CurrencyMaster CurrencyMaster { get; set; }
    }
}
