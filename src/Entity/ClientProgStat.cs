/*
 * Holds one record with no logic: a non-nullable int Id, plus nullable integers, strings and an
 * update timestamp.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class ClientProgStat
    {
        public int Id { get; set; }
        public Nullable<int> Client { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> PublisherId { get; set; }
        /// <summary>
        /// IsExpandable, IsPopVersion and IsSiteUnder are nullable integers rather than booleans,
        /// so any integer as well as null can be stored, and callers decide which values count as
        /// set.
        /// </summary>
        public Nullable<int> IsExpandable { get; set; }
        public string UpdatedUser { get; set; }
        /// <summary>
        /// Nullable, so a record that was never stamped reads null instead of DateTime.MinValue.
        /// </summary>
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
