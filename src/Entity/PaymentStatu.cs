/*
 * Maps an id to a short status number and its status text.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class PaymentStatu
    {
        public int id { get; set; }
        public Nullable<short> PaymentStatusId { get; set; }
        public string PaymentsStatus { get; set; }
    }
}
