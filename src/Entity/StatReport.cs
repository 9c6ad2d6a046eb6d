/*
 * Describes a program's campaign for a client: its name, type, rate and currency, along with an
 * Active flag.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class StatReport
    {
        public int ClientId { get; set; }
        public Nullable<int> StatId { get; set; }
        public string ProgramName { get; set; }
        public string CampaignType { get; set; }
        public Nullable<decimal> CampaignRate { get; set; }
        public string CurrencyType { get; set; }
        /// <summary>
        /// Active is a plain bool, so an unset instance reads false.
        /// </summary>
        public bool Active { get; set; }
    }
}
