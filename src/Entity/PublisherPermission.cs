/*
 * Sets what a publisher may show on a placement for a program, region and network pair. It carries
 * a default URL, media and quality settings, exclusion text, logging and disable flags, and audit
 * fields. It is a plain property bag in which every value but Id is nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherPermission
    {
        public int Id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PageType { get; set; }
        public string ProgramCode { get; set; }
        public string RegionCode { get; set; }
        public string NetworkCode { get; set; }
        public Nullable<int> PlacementId { get; set; }
        public string DefaultURL { get; set; }
        /// <summary>
        /// Status is a bool?, so there are three states: true, false, and null when it was never
        /// set.
        /// </summary>
        public Nullable<bool> Status { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        /// <summary>
        /// CreatedUser and UpdatedUser are strings here, so they hold text rather than a number.
        /// </summary>
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public string Program { get; set; }
        public Nullable<bool> IsLog { get; set; }
        public string PiggyBack { get; set; }
        public Nullable<int> TypeId { get; set; }
        public string MediaType { get; set; }
        public Nullable<int> Quality { get; set; }
        public Nullable<int> Logotheme { get; set; }
        /// <summary>
        /// ProgramExclude is free text. Nothing here parses or checks its format.
        /// </summary>
        public string ProgramExclude { get; set; }
        public Nullable<bool> ProgramDisable { get; set; }
        /// <summary>
        /// IsActive is an int?, not a bool, while IsActivedDate is a real DateTime? in this type.
        /// </summary>
        public Nullable<int> IsActive { get; set; }
        public Nullable<System.DateTime> IsActivedDate { get; set; }
        public string PublisherGrade { get; set; }
    }
}
