/*
 * Cost and revenue for a client on a Date_In date; the revenue property is spelled Revennu.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class ClientDetailsInsert
    {
        public int ClientId { get; set; }
        public Nullable<System.DateTime> Date_In { get; set; }
        public Nullable<decimal> Cost { get; set; }
        public Nullable<decimal> Revennu { get; set; }
    }
}
