/*
 * Holds the same payment fields as GetAllPubId_Result plus a PublisherPaymentDetailId; the two
 * types are unrelated, so values move between them only by copying each property.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getAllPubIdFilterByUserId_Result
    {
        public Nullable<int> PublisherId { get; set; }
        public Nullable<System.DateTime> PaymentRequestedDate { get; set; }
        public Nullable<decimal> PaymentAmount { get; set; }
        public Nullable<short> PaymentStatus { get; set; }
        public Nullable<System.DateTime> PaymentDate { get; set; }
        public string BillingDate { get; set; }
        public string TransactionId { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// PublisherPaymentDetailId, Id and PublisherId1 are plain ints and read 0 when unset.
        /// </summary>
        public int PublisherPaymentDetailId { get; set; }
        public string CompanyName { get; set; }
        public int PublisherId1 { get; set; }
        public int Id { get; set; }
        public Nullable<int> ManagerId { get; set; }
    }
}
