/*
 * Holds one report date's segment counts for a program, region and network. The nullable int
 * counters are grouped by prefix, each group having _BASK, _Other, _PROD, _TY and _REBASK members.
 * Exp_Ban and Bidder follow the groups. There is no hour field, so each record covers a whole
 * report date. Null differs from 0, so any sum across a group must coalesce nulls.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class segmentReport_new
    {
        public int Id { get; set; }
        public string ReportType { get; set; }
        /// <summary>
        /// ReportDate is a DateTime?, so a record may carry no date.
        /// </summary>
        public Nullable<System.DateTime> ReportDate { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> ADX_BASK { get; set; }
        public Nullable<int> ADX_Other { get; set; }
        public Nullable<int> ADX_PROD { get; set; }
        public Nullable<int> ADX_TY { get; set; }
        public Nullable<int> ADX_REBASK { get; set; }
        public Nullable<int> APX_BASK { get; set; }
        public Nullable<int> APX_Other { get; set; }
        /// <summary>
        /// The APX group's third counter is spelled APX_PORD, so name-based mapping must match that
        /// spelling exactly.
        /// </summary>
        public Nullable<int> APX_PORD { get; set; }
        public Nullable<int> APX_TY { get; set; }
        public Nullable<int> APX_REBASK { get; set; }
        public Nullable<int> MTH_BASK { get; set; }
        public Nullable<int> MTH_Other { get; set; }
        public Nullable<int> MTH_PROD { get; set; }
        public Nullable<int> MTH_TY { get; set; }
        public Nullable<int> MTH_REBASK { get; set; }
        public Nullable<int> TURN_BASK { get; set; }
        public Nullable<int> TURN_Other { get; set; }
        public Nullable<int> TURN_PROD { get; set; }
        public Nullable<int> TURN_TY { get; set; }
        public Nullable<int> TURN_REBASK { get; set; }
        public Nullable<int> GBM_BASK { get; set; }
        public Nullable<int> GBM_Other { get; set; }
        public Nullable<int> GBM_PROD { get; set; }
        public Nullable<int> GBM_TY { get; set; }
        public Nullable<int> GBM_REBASK { get; set; }
        public Nullable<int> RB_BASK { get; set; }
        public Nullable<int> RB_Other { get; set; }
        public Nullable<int> RB_PROD { get; set; }
        public Nullable<int> RB_TY { get; set; }
        public Nullable<int> RB_REBASK { get; set; }
        /// <summary>
        /// Exp_Ban and Bidder are not part of any prefixed group.
        /// </summary>
        public Nullable<int> Exp_Ban { get; set; }
        public Nullable<int> Bidder { get; set; }
    }
}
