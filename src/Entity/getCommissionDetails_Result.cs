/*
 * Declares two commission data classes: one with type, a nullable Fixed int, value, currency
 * codes, client id and a local-currency flag, and one with only a value and a fixed field.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getCommissionDetails_Result
    {
        public int CommissionType { get; set; }
        public Nullable<int> Fixed { get; set; }
        public Nullable<decimal> CommissionValue { get; set; }
        public string CurCode { get; set; }
        public int ClientId { get; set; }
        public string ConvertedCurCode { get; set; }
        public Nullable<bool> IsLocalCurrency { get; set; }
    }

    public  class GetCommission_details_Result
    {
        public Nullable<decimal> CommissionValue { get; set; }
        /// <summary>
        /// fixed is a C# keyword, so the @ prefix is needed to use it as a property name; the
        /// property's name is still fixed.
        /// </summary>
        public Nullable<int> @fixed { get; set; }
    }
}
