/*
 * Holds one country row of code, name and currency strings with a nullable decimal Rate; every
 * identifier here is a string.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class CountryMaster
    {
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
        public string CurrencyCode { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public string MOD { get; set; }
        public string GRegionCode { get; set; }
    }
}
