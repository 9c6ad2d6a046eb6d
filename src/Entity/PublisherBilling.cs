/*
 * Holds one publisher's billing profile: contact and VAT details, a two-line postal address, the
 * chosen payment option, and bank details including account number, SWIFT code and IBAN. Every
 * property except Id is optional. PublisherId is a nullable int and may be left unset.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class PublisherBilling
    {
        public int Id { get; set; }
        public string PublisherName { get; set; }
        public string Country { get; set; }
        public string ContactName { get; set; }
        public string VAT { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string Postcode { get; set; }
        public string PaymentOption { get; set; }
        public string Email { get; set; }
        public string BankAccountName { get; set; }
        public string BankName { get; set; }
        public string BankAddress { get; set; }
        public string BankBranch { get; set; }
        public string BankAccountNumber { get; set; }
        public string SWIFTCode { get; set; }
        public string IBANNumber { get; set; }
        public Nullable<int> PublisherId { get; set; }
    }
}
