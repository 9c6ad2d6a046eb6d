/*
 * Holds one hour's segment counts for a program, region and network on a report date. Each of its
 * groups of nullable int counters is named by a prefix with the suffixes _BASK, _Other, _PROD and
 * _TY. Two further counters, Exp_Ban and Bidder, close the list. Null differs from 0, so totals
 * must handle null.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class segmentReport_OPClick_Hourly
    {
        public int Id { get; set; }
        public string ReportType { get; set; }
        public Nullable<System.DateTime> ReportDate { get; set; }
        /// <summary>
        /// Hour is an int? with no range check, so values outside 0..23 or null are accepted.
        /// </summary>
        public Nullable<int> Hour { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> ADX_BASK { get; set; }
        public Nullable<int> ADX_Other { get; set; }
        public Nullable<int> ADX_PROD { get; set; }
        public Nullable<int> ADX_TY { get; set; }
        public Nullable<int> APX_BASK { get; set; }
        public Nullable<int> APX_Other { get; set; }
        /// <summary>
        /// The APX group's third counter is named APX_PORD rather than _PROD, so code that maps
        /// columns by name must use that exact spelling.
        /// </summary>
        public Nullable<int> APX_PORD { get; set; }
        public Nullable<int> APX_TY { get; set; }
        public Nullable<int> MTH_BASK { get; set; }
        public Nullable<int> MTH_Other { get; set; }
        public Nullable<int> MTH_PROD { get; set; }
        public Nullable<int> MTH_TY { get; set; }
        public Nullable<int> TURN_BASK { get; set; }
        public Nullable<int> TURN_Other { get; set; }
        public Nullable<int> TURN_PROD { get; set; }
        public Nullable<int> TURN_TY { get; set; }
        public Nullable<int> GBM_BASK { get; set; }
        public Nullable<int> GBM_Other { get; set; }
        public Nullable<int> GBM_PROD { get; set; }
        public Nullable<int> GBM_TY { get; set; }
        public Nullable<int> RB_BASK { get; set; }
        public Nullable<int> RB_Other { get; set; }
        public Nullable<int> RB_PROD { get; set; }
        public Nullable<int> RB_TY { get; set; }
        /// <summary>
        /// Exp_Ban and Bidder stand outside the prefixed groups and are nullable ints like the
        /// rest.
        /// </summary>
        public Nullable<int> Exp_Ban { get; set; }
        public Nullable<int> Bidder { get; set; }
    }
}
