/*
 * Holds one payment detail row: plain int PublisherId and PublisherPaymentDetailId, a nullable
 * PaymentStatus and PaymentDate, and company name, reference number and comment strings.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getAllPaymentDetails_Result
    {
        public int PublisherId { get; set; }
        public string CompanyName { get; set; }
        public int PublisherPaymentDetailId { get; set; }
        public Nullable<short> PaymentStatus { get; set; }
        public Nullable<System.DateTime> PaymentDate { get; set; }
        public string PublisherReferenceNumber { get; set; }
        public string Comment { get; set; }
    }
}
