/*
 * Records one payment request for a publisher: the amount, status, dates, transaction reference,
 * comment, paid impressions and currency. Every value except the Id is nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherPaymentDetail
    {
        public int PublisherPaymentDetailId { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<System.DateTime> PaymentRequestedDate { get; set; }
        public Nullable<decimal> PaymentAmount { get; set; }
        /// <summary>
        /// PaymentStatus is a short?, so it is limited to -32768..32767. Assigning an int to it
        /// needs an explicit cast.
        /// </summary>
        public Nullable<short> PaymentStatus { get; set; }
        public Nullable<System.DateTime> PaymentDate { get; set; }
        /// <summary>
        /// BillingDate is text rather than a DateTime, so ordering or comparing it is a string
        /// comparison.
        /// </summary>
        public string BillingDate { get; set; }
        public string TransactionId { get; set; }
        public string Comment { get; set; }
        public Nullable<long> PaidImpression { get; set; }
        public string PublisherReferenceNumber { get; set; }
        public string CurCode { get; set; }
    }
}
