/*
 * Keeps one history entry for a payment. It points back through PublisherPaymentDetailId and
 * repeats the payment fields along with the date the impressions were paid. Every value except its
 * own Id is nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherPaymentDetailsHistory
    {
        public int PublisherPaymentDetailHistoryId { get; set; }
        /// <summary>
        /// This reference is nullable, so an entry can exist with no linked payment detail.
        /// </summary>
        public Nullable<int> PublisherPaymentDetailId { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<System.DateTime> PaymentRequestedDate { get; set; }
        public Nullable<decimal> PaymentAmount { get; set; }
        public Nullable<short> PaymentStatus { get; set; }
        public Nullable<System.DateTime> PaymentDate { get; set; }
        public string BillingDate { get; set; }
        public string TransactionId { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// PaidImpression is a long?, so counts above int's 2,147,483,647 still fit.
        /// </summary>
        public Nullable<long> PaidImpression { get; set; }
        public Nullable<System.DateTime> PaidImpressionDate { get; set; }
    }
}
