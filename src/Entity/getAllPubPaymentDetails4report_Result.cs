/*
 * Holds a payment row with a nullable publisher id, request and payment dates, amount and status,
 * a BillingDate string, a PaidImpression count, and transaction, name and company strings.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getAllPubPaymentDetails4report_Result
    {
        public Nullable<int> PublisherId { get; set; }
        public Nullable<System.DateTime> PaymentRequestedDate { get; set; }
        public Nullable<decimal> PaymentAmount { get; set; }
        public Nullable<short> PaymentStatus { get; set; }
        public Nullable<System.DateTime> PaymentDate { get; set; }
        public string BillingDate { get; set; }
        /// <summary>
        /// PaidImpression is a nullable long, the widest numeric type in the class.
        /// </summary>
        public Nullable<long> PaidImpression { get; set; }
        public string TransactionId { get; set; }
        public string FirstName { get; set; }
        public string CompanyName { get; set; }
    }
}
