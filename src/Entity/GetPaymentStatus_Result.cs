/*
 * Holds a non-nullable id alongside a nullable short PaymentStatusId and its PaymentsStatus text.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetPaymentStatus_Result
    {
        public int id { get; set; }
        public Nullable<short> PaymentStatusId { get; set; }
        public string PaymentsStatus { get; set; }
    }
}
