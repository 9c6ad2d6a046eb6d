/*
 * Holds the same twelve properties, with the same types, as CommissionDetail, so a row can be
 * copied between the two field by field.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class CommissionDetails_temp
    {
        public int Id { get; set; }
        public int CommissionId { get; set; }
        public int ClientId { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> Fixed { get; set; }
        public Nullable<decimal> CommissionValue { get; set; }
        public string CurCode { get; set; }
        /// <summary>
        /// IsActive is a nullable int rather than a bool, so callers choose which values count as
        /// active.
        /// </summary>
        public Nullable<int> IsActive { get; set; }
        public string ConvertedCurCode { get; set; }
        public Nullable<bool> IsLocalCurrency { get; set; }
    }
}
