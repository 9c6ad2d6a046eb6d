/*
 * Campaign setup request with contact details, targeting flags, channel, budget, CPC rate,
 * countries, frequency cap, website, a banner creation choice, a payment email and a billing
 * address.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class ClientCampaignSetRequest
    {
        public int SetupId { get; set; }
        public string Name { get; set; }
        public string CompanyName { get; set; }
        public string ContactNumber { get; set; }
        public string EmailAdd { get; set; }
        /// <summary>
        /// Spelled Proppecting; keep that spelling when binding or mapping it.
        /// </summary>
        public Nullable<bool> Proppecting { get; set; }
        public Nullable<bool> Retargeting { get; set; }
        public Nullable<bool> Display { get; set; }
        public string ChannelId { get; set; }
        /// <summary>
        /// DailyBudget, CPCRate and FrequencyCap are strings, so this class does not check them as
        /// numbers.
        /// </summary>
        public string DailyBudget { get; set; }
        public string CPCRate { get; set; }
        public string Countries { get; set; }
        public string FrequencyCap { get; set; }
        public string WebSite { get; set; }
        public string BannerCreation { get; set; }
        public Nullable<System.DateTime> DateAdded { get; set; }
        public string PaypalEmail { get; set; }
        public string BillingAddress { get; set; }
    }
}
