/*
 * Carries a payment record: the publisher, amount, status, request and payment dates, billing
 * text, transaction, comment, paid impressions and their date, and a publisher reference number.
 * All except the Id are nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherPaymentDetails_backup
    {
        public int PublisherPaymentDetailId { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<System.DateTime> PaymentRequestedDate { get; set; }
        public Nullable<decimal> PaymentAmount { get; set; }
        /// <summary>
        /// PaymentStatus is a short?, so values outside -32768..32767 cannot be stored.
        /// </summary>
        public Nullable<short> PaymentStatus { get; set; }
        public Nullable<System.DateTime> PaymentDate { get; set; }
        /// <summary>
        /// BillingDate is a string, so comparisons on it are textual.
        /// </summary>
        public string BillingDate { get; set; }
        public string TransactionId { get; set; }
        public string Comment { get; set; }
        public Nullable<long> PaidImpression { get; set; }
        public Nullable<System.DateTime> PaidImpressionDate { get; set; }
        public string PublisherReferenceNumber { get; set; }
    }
}
