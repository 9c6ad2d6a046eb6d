/*
 * Matches the payment fields of GetAllPubId_Result up to PublisherId1 but omits Id and ManagerId.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getAllPubPopDetailsById_Result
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
        /// PublisherId1 is a plain int beside the nullable PublisherId, so it reads 0 when unset
        /// even while PublisherId is null.
        /// </summary>
        public int PublisherId1 { get; set; }
    }
}
