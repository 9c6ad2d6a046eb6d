/*
 * Carries the same twelve properties, with the same names and types, as ClientSetting, so values
 * can be copied field by field between the two without conversion.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class ClientSettings_Get_Result
    {
        public int ID { get; set; }
        /// <summary>
        /// Not nullable, so an unset ClickCap reads 0 rather than null.
        /// </summary>
        public int ClickCap { get; set; }
        public Nullable<double> CtrCap { get; set; }
        public Nullable<double> CPM { get; set; }
        public Nullable<double> CostReduction { get; set; }
        public Nullable<double> RevenueReduction { get; set; }
        public string FeedPath { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string ApxAdvertiserId { get; set; }
        public string ApxLineItem { get; set; }
        public Nullable<int> MOPClickCap { get; set; }
        public Nullable<double> MOPCtrCap { get; set; }
    }
}
