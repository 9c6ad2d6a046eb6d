/*
 * Holds one client record in 46 settable properties, covering program, region, network and design
 * codes, commission settings, category and sensitive or restricted category strings, expansion and
 * pop options, and app link fields. Apart from ID and IsPremiumChannel, every value-type member is
 * nullable, so those two alone default to 0 and false when unset.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getAllClients_Result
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
        public Nullable<decimal> CommissionAmount { get; set; }
        /// <summary>
        /// CommissionCurrency is typed as a nullable decimal, not as a string like the code fields.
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
        public bool IsPremiumChannel { get; set; }
        public string PopVersion { get; set; }
        public string Grade { get; set; }
        public Nullable<bool> IsChecklistDone { get; set; }
        public Nullable<int> BuyerId { get; set; }
        /// <summary>
        /// Category_ADX and Category_OTHERS hold category data as plain strings; this class does
        /// not parse or split them.
        /// </summary>
        public string Category_ADX { get; set; }
        public string Category_OTHERS { get; set; }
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
        /// HaveStatic and HaveDynamic are separate nullable flags, so both, either or neither may
        /// be set, and nothing here ties them to Isstatic.
        /// </summary>
        public Nullable<bool> HaveStatic { get; set; }
        public Nullable<bool> HaveDynamic { get; set; }
    }
}
