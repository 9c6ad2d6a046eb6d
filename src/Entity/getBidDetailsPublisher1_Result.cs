/*
 * Declares three bid data classes that share BannerSize, BidAmount, Remarks, PermissionId,
 * Placement and FirstName, each adding its own identifiers. getBidDetailsEdit_Result and
 * getBidDetailsPublisher_Result add Id, CommissionType and Fixed, and the latter also an
 * UpdateDate; getBidDetailsPublisher1_Result adds BidId and PublisherId instead.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getBidDetailsEdit_Result
    {
        public Nullable<int> BannerSize { get; set; }
        /// <summary>
        /// BidAmount is a nullable decimal, so a bid can exist with no amount, and decimal avoids
        /// binary floating-point rounding.
        /// </summary>
        public Nullable<decimal> BidAmount { get; set; }
        public string Remarks { get; set; }
        public int PermissionId { get; set; }
        public string Placement { get; set; }
        public string FirstName { get; set; }
        public int Id { get; set; }
        public Nullable<int> CommissionType { get; set; }
        public Nullable<int> Fixed { get; set; }
    }

    public class getBidDetailsPublisher1_Result
    {
        public Nullable<int> BannerSize { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string Remarks { get; set; }
        public int PermissionId { get; set; }
        public string Placement { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// BidId and PublisherId are plain ints that read 0 when unset, unlike the nullable
        /// BannerSize.
        /// </summary>
        public int BidId { get; set; }
        public int PublisherId { get; set; }
    }
    
    public  class getBidDetailsPublisher_Result
    {
        public Nullable<int> BannerSize { get; set; }
        public Nullable<decimal> BidAmount { get; set; }
        public string Remarks { get; set; }
        public int PermissionId { get; set; }
        public string Placement { get; set; }
        public string FirstName { get; set; }
        public int Id { get; set; }
        public Nullable<System.DateTime> UpdateDate { get; set; }
        public Nullable<int> CommissionType { get; set; }
        public Nullable<int> Fixed { get; set; }
    }
}
