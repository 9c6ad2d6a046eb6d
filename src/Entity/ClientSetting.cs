/*
 * Holds one settings record with no logic; ClickCap is a plain int that reads 0 when unset, while
 * every other numeric value here is nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class ClientSetting
    {
        public int ID { get; set; }
        public int ClickCap { get; set; }
        public Nullable<double> CtrCap { get; set; }
        public Nullable<double> CPM { get; set; }
        public Nullable<double> CostReduction { get; set; }
        public Nullable<double> RevenueReduction { get; set; }
        public string FeedPath { get; set; }
        /// <summary>
        /// BidAmount is decimal, unlike the double-typed values above, so it keeps exact base-ten
        /// values such as 0.1.
        /// </summary>
        public Nullable<decimal> BidAmount { get; set; }
        public string ApxAdvertiserId { get; set; }
        public string ApxLineItem { get; set; }
        public Nullable<int> MOPClickCap { get; set; }
        public Nullable<double> MOPCtrCap { get; set; }
    }
}
