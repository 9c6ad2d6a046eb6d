/*
 * Holds one wide record with no logic: an int ID, code strings, dates, commission values and
 * mostly nullable flags. It has every property of Client_Bak with the same type, plus BuyerId,
 * Category_ADX and Category_OTHERS.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class Client_BackupTest
    {
        public int ID { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public string DesignCode { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> Activate { get; set; }
        public Nullable<bool> Isstatic { get; set; }
        public string Tokenname { get; set; }
        public string MOPStrategy { get; set; }
        public string SubId { get; set; }
        public Nullable<int> CommissionType { get; set; }
        /// <summary>
        /// Decimal, so commission amounts keep exact base-ten values; null marks a record with no
        /// amount.
        /// </summary>
        public Nullable<decimal> CommissionAmount { get; set; }
        public Nullable<decimal> CommissionCurrency { get; set; }
        /// <summary>
        /// TypeUpdatedDate and ExpiryDate, like CreatedDate, are nullable, so a missing date reads
        /// null rather than DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> TypeUpdatedDate { get; set; }
        public Nullable<bool> IsProspectic { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public Nullable<int> Channel { get; set; }
        public string MissingSubId { get; set; }
        public Nullable<bool> IsExpandable { get; set; }
        public string ExpandUrl { get; set; }
        public string ExpandVersion { get; set; }
        public Nullable<int> SuCap { get; set; }
        public string SiteUnder { get; set; }
        public Nullable<bool> IsPop { get; set; }
        public Nullable<System.DateTime> ExpiryDate { get; set; }
        /// <summary>
        /// IsPremiumChannel is the only non-nullable flag, so it reads false when unset, while the
        /// other flags read null.
        /// </summary>
        public bool IsPremiumChannel { get; set; }
        public string PopVersion { get; set; }
        public string Grade { get; set; }
        public Nullable<bool> IsChecklistDone { get; set; }
        public Nullable<int> BuyerId { get; set; }
        public string Category_ADX { get; set; }
        public string Category_OTHERS { get; set; }
    }
}
