/*
 * Holds CompanyName, Vat and TransactionId, all as strings with no validation.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetInvoiceDetails_Result
    {
        public string CompanyName { get; set; }
        public string Vat { get; set; }
        public string TransactionId { get; set; }
    }
}
