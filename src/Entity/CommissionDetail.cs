/*
 * Holds one commission row with no logic: non-nullable Id, CommissionId and ClientId, code
 * strings, and nullable value, currency and state fields.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class CommissionDetail
    {
        public int Id { get; set; }
        public int CommissionId { get; set; }
        public int ClientId { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> Fixed { get; set; }
        /// <summary>
        /// Decimal keeps CommissionValue exact in base ten; null marks a row with no value.
        /// </summary>
        public Nullable<decimal> CommissionValue { get; set; }
        public string CurCode { get; set; }
        public Nullable<int> IsActive { get; set; }
        public string ConvertedCurCode { get; set; }
        public Nullable<bool> IsLocalCurrency { get; set; }
    }
}
