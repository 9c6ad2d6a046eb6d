/*
 * Holds a currency's code, rate and update time together with its collection of CurrencyDaily
 * rows.
 */
namespace Partner.GarreLia.Entity
{
    using System.Collections.Generic;
    
    public partial class CurrencyMaster
    {
        public CurrencyMaster()
        {
            // Starts the collection empty so callers can add to it at once without a null check.
            this.CurrencyDailies = new HashSet<CurrencyDaily>();
        }
    
        public string CurrencyCode { get; set; }
        public decimal ConversionRate { get; set; }
        public System.DateTime UpdatedDate { get; set; }
    
        public virtual ICollection<CurrencyDaily> CurrencyDailies { get; set; }
    }
}
