/*
 * Holds one payment-related row, mixing nullable payment fields with plain int identifiers;
 * nothing here checks or computes a value, so every Nullable property may read null and must be
 * handled as such.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetAllPubId_Result
    {
        public Nullable<int> PublisherId { get; set; }
        public Nullable<System.DateTime> PaymentRequestedDate { get; set; }
        public Nullable<decimal> PaymentAmount { get; set; }
        public Nullable<short> PaymentStatus { get; set; }
        public Nullable<System.DateTime> PaymentDate { get; set; }
        public string BillingDate { get; set; }
        public string TransactionId { get; set; }
        public string Comment { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// PublisherId1 is a plain int while PublisherId above is nullable, so when PublisherId is
        /// null the two hold different values.
        /// </summary>
        public int PublisherId1 { get; set; }
        public int Id { get; set; }
        public Nullable<int> ManagerId { get; set; }
    }
}
