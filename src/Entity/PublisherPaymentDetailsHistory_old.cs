/*
 * Holds a payment history entry with its own Id, an optional link to a payment detail, amount,
 * status, dates, transaction, comment and paid impression data. Nothing in it is required except
 * the Id.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherPaymentDetailsHistory_old
    {
        public int PublisherPaymentDetailHistoryId { get; set; }
        public Nullable<int> PublisherPaymentDetailId { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<System.DateTime> PaymentRequestedDate { get; set; }
        public Nullable<decimal> PaymentAmount { get; set; }
        /// <summary>
        /// PaymentStatus is a short?, range -32768..32767.
        /// </summary>
        public Nullable<short> PaymentStatus { get; set; }
        public Nullable<System.DateTime> PaymentDate { get; set; }
        /// <summary>
        /// BillingDate is stored as text and is not parsed into a date by this type.
        /// </summary>
        public string BillingDate { get; set; }
        public string TransactionId { get; set; }
        public string Comment { get; set; }
        public Nullable<long> PaidImpression { get; set; }
        public Nullable<System.DateTime> PaidImpressionDate { get; set; }
    }
}
