/*
 * Full client program record: program, region and network codes, design and token names,
 * commission settings, categories, pop and expand settings, app links and many flags.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class Client
    {
        /// <summary>
        /// ID is a non-nullable int and reads 0 until assigned.
        /// </summary>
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
        public Nullable<decimal> CommissionAmount { get; set; }
        /// <summary>
        /// CommissionCurrency is a nullable decimal, not a currency code string like the CurCode
        /// fields on the bid classes.
        /// </summary>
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
        /// IsPremiumChannel is a plain bool, so unlike the other flags it cannot be null and reads
        /// false when unset.
        /// </summary>
        public bool IsPremiumChannel { get; set; }
        public string PopVersion { get; set; }
        public string Grade { get; set; }
        public Nullable<bool> IsChecklistDone { get; set; }
        public Nullable<int> BuyerId { get; set; }
        public string Category_ADX { get; set; }
        public string Category_OTHERS { get; set; }
        /// <summary>
        /// AppId and every property after it are missing from ClientBackup and ClientMirror, so
        /// copies into those classes keep nothing from here on.
        /// </summary>
        public string AppId { get; set; }
        public string MOPCheck { get; set; }
        public string BackupTokenname { get; set; }
        public string InAppTLinkIOS { get; set; }
        public string InAppTLinkAndroid { get; set; }
        public Nullable<bool> IsNewApp { get; set; }
        public string Sensitive_Category { get; set; }
        public string Sensitive_Others { get; set; }
        public string Restricted_Category { get; set; }
        public string Restricted_Others { get; set; }
        /// <summary>
        /// HaveStatic and HaveDynamic are separate nullable flags beside Isstatic; this class does
        /// nothing to keep them in agreement.
        /// </summary>
        public Nullable<bool> HaveStatic { get; set; }
        public Nullable<bool> HaveDynamic { get; set; }
    }
}
