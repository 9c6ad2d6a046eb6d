/*
 * Records a commission for one publisher, program, region and network, carrying a
 * PublisherCommisionId reference. It keeps both CommissionAmount and ActualCommisionAmount with a
 * ReductionPercentage, plus an integer Status, an update date and an approving user id.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class PublisherCommisionDetail
    {
        public int Id { get; set; }
        public Nullable<int> PublisherCommisionId { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public Nullable<decimal> CommissionAmount { get; set; }
        public Nullable<decimal> ActualCommisionAmount { get; set; }
        public Nullable<decimal> ReductionPercentage { get; set; }
        public Nullable<int> Status { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public Nullable<int> ApprovedUser { get; set; }
        public string Networkcode { get; set; }
    }
}
