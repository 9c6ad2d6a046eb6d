/*
 * Has the same seven members as getAllPaymentDetails_Result, except that PublisherId is nullable
 * here, so a row may lack a publisher id.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getAllPubPoPPaymentDetailById_Result
    {
        public Nullable<int> PublisherId { get; set; }
        public Nullable<short> PaymentStatus { get; set; }
        public int PublisherPaymentDetailId { get; set; }
        public Nullable<System.DateTime> PaymentDate { get; set; }
        public string Comment { get; set; }
        public string CompanyName { get; set; }
        public string PublisherReferenceNumber { get; set; }
    }
}
