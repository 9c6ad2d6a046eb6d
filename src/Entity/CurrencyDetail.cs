/*
 * Holds one row of an int Id, a CurCod string, a nullable decimal Rate and a nullable update time.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class CurrencyDetail
    {
        public int Id { get; set; }
        public string CurCod { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
    }
}
