/*
 * Describes one region by its string code, with a name, currency code, rate and grouping codes.
 * There is no integer Id.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class RegionMaster
    {
        public string RegionCode { get; set; }
        public string RegionName { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// Rate is a decimal?, so it keeps exact decimal digits and can be null.
        /// </summary>
        public Nullable<decimal> Rate { get; set; }
        public string MOD { get; set; }
        public string GRegionCode { get; set; }
    }
}
