/*
 * Holds a publisher's commission for a program, region and network code. It has the same amount,
 * actual amount, reduction percentage, status and approval fields as PublisherCommisionDetail,
 * plus CommissionId and an IsFixed flag. Its code properties are cased Programcode and Regioncode,
 * unlike the detail entity's ProgramCode and RegionCode.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class PublisherCommissionMaster
    {
        public int Id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public string Programcode { get; set; }
        public string Regioncode { get; set; }
        public Nullable<decimal> CommissionAmount { get; set; }
        public Nullable<decimal> ActualCommissionAmount { get; set; }
        public Nullable<decimal> ReductionPercentage { get; set; }
        public Nullable<int> CommissionId { get; set; }
        public Nullable<bool> IsFixed { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        public Nullable<int> Status { get; set; }
        public Nullable<int> ApprovedUser { get; set; }
        public string Networkcode { get; set; }
    }
}
