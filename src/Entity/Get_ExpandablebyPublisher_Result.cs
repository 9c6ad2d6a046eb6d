/*
 * Holds one record of per-publisher expand, pop and site-under settings as plain public get/set
 * properties. It has no logic, validation or links between fields, so whatever fills it sets each
 * value on its own.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public class Get_ExpandablebyPublisher_Result
    {
        /// <summary>
        /// Id is not nullable, so an instance that was never filled reports 0 rather than null.
        /// </summary>
        public int Id { get; set; }
        public Nullable<int> Client { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> PublisherId { get; set; }
        /// <summary>
        /// The Is* flags are nullable ints, not bools, so null, 0 and any other number stay
        /// distinct and the class never collapses them.
        /// </summary>
        public Nullable<int> IsExpandable { get; set; }
        public string UpdatedUser { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public string ExpandVersion { get; set; }
        public string ExpandUrl { get; set; }
        public string PopVersion { get; set; }
        public string PopProgramcode { get; set; }
        public string PopRegionCode { get; set; }
        public string PopNetworkCode { get; set; }
        public string PopUrl { get; set; }
        public Nullable<int> IsPopVersion { get; set; }
        public string SiteUnderUrl { get; set; }
        public string ExpandTargetSegment { get; set; }
        public string SiteUnderTargetSegment { get; set; }
        public string PopTargetSegment { get; set; }
        public Nullable<int> IsSiteUnder { get; set; }
    }
}
