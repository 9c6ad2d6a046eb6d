/*
 * Payment record in which every field except Id is a string, including ClientID, Amount and
 * PaymentDate, so amounts and dates must be parsed before any arithmetic or comparison.
 */
namespace Partner.GarreLia.Entity
{
    public class ClientBilling
    {
        public int Id { get; set; }
        public string ClientID { get; set; }
        public string PayerId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PayerEmail { get; set; }
        public string Amount { get; set; }
        public string Currency { get; set; }
        public string PaymentDate { get; set; }
        public string PaymentStatus { get; set; }
        public string TransactionId { get; set; }
    }
}
