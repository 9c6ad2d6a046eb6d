/*
 * Copy of the Client record layout: the same properties, types and order from ID through
 * Category_OTHERS, without AppId and the properties after it.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class ClientBackup
    {
        public int ID { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public string DesignCode { get; set; }
        /// <summary>
        /// CreatedDate and the other dates are nullable, so a missing date stays null instead of
        /// becoming DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<bool> Activate { get; set; }
        public Nullable<bool> Isstatic { get; set; }
        public string Tokenname { get; set; }
        public string MOPStrategy { get; set; }
        public string SubId { get; set; }
        /// <summary>
        /// CommissionType is an int while CommissionAmount and CommissionCurrency are decimals, the
        /// same types as on Client, so values copy across without conversion.
        /// </summary>
        public Nullable<int> CommissionType { get; set; }
        public Nullable<decimal> CommissionAmount { get; set; }
        public Nullable<decimal> CommissionCurrency { get; set; }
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
        /// A non-nullable bool as on Client, so it reads false rather than null when unset.
        /// </summary>
        public bool IsPremiumChannel { get; set; }
        public string PopVersion { get; set; }
        public string Grade { get; set; }
        public Nullable<bool> IsChecklistDone { get; set; }
        /// <summary>
        /// BuyerId, Category_ADX and Category_OTHERS are the last three properties; ClientMirror
        /// stops at BuyerId.
        /// </summary>
        public Nullable<int> BuyerId { get; set; }
        public string Category_ADX { get; set; }
        public string Category_OTHERS { get; set; }
    }
}
