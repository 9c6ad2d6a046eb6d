/*
 * Holds one history row with no logic; apart from the int Id, every field is nullable, including
 * the CommissionDetId, CommissionId and ClientId integers.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class CommissionHistory
    {
        public int Id { get; set; }
        public Nullable<int> CommissionDetId { get; set; }
        public Nullable<int> CommissionId { get; set; }
        public Nullable<int> ClientId { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public string ProgramCode { get; set; }
        /// <summary>
        /// Fixed and IsActive are nullable bools here, while CommissionDetail types both as
        /// nullable ints, so copying between them needs an explicit conversion.
        /// </summary>
        public Nullable<bool> Fixed { get; set; }
        public Nullable<decimal> commissionValue { get; set; }
        public string CurCode { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<System.DateTime> DateUpdated { get; set; }
        public string ConvertedCurCode { get; set; }
        public Nullable<bool> IsLocalCurrency { get; set; }
    }
}
