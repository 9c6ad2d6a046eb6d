/*
 * Combines client, program, region and currency fields into one flat partial class with no
 * behavior. The Expr2 through Expr5 strings sit beside the named fields and are used as they
 * stand.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class VW_ClientDetails
    {
        /// <summary>
        /// ClientId and ID are separate non-nullable ints, so each defaults to 0 when unset.
        /// </summary>
        public int ClientId { get; set; }
        public string Expr2 { get; set; }
        public string ProgramName { get; set; }
        public string Expr3 { get; set; }
        public string RegionName { get; set; }
        public string Expr4 { get; set; }
        /// <summary>
        /// ClickCap is a plain int, while CtrCap and CPM are double?. A cap or rate can therefore
        /// be absent, but ClickCap always has a value.
        /// </summary>
        public int ClickCap { get; set; }
        public Nullable<double> CtrCap { get; set; }
        public Nullable<double> CPM { get; set; }
        public string CurrencyCode { get; set; }
        public string Expr5 { get; set; }
        public int ID { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public string DesignCode { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        /// <summary>
        /// These flags are bool? and so have three states. IsProspectic is spelled as it stands and
        /// must be referenced that way.
        /// </summary>
        public Nullable<bool> Activate { get; set; }
        public Nullable<bool> Isstatic { get; set; }
        public string SubId { get; set; }
        /// <summary>
        /// CommissionType is an int? rather than an enum, so it accepts any integer or null.
        /// </summary>
        public Nullable<int> CommissionType { get; set; }
        public Nullable<System.DateTime> TypeUpdatedDate { get; set; }
        public Nullable<bool> IsProspectic { get; set; }
        public Nullable<bool> IsExpandable { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public string ExpandUrl { get; set; }
        public string ExpandVersion { get; set; }
    }
}
