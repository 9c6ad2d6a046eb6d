/*
 * Holds a page record with a site link, a publisher link, a name, an alias, a grade and activity
 * flags. There is no category field. Every value except Id is nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherPages1
    {
        public int Id { get; set; }
        public Nullable<int> PublisherSiteId { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public string PageName { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string Alias { get; set; }
        public Nullable<int> Stat { get; set; }
        public Nullable<bool> IsNotified { get; set; }
        public Nullable<int> IsActived { get; set; }
        /// <summary>
        /// IsActivedDate is an int? here, not a date type, so it carries a number.
        /// </summary>
        public Nullable<int> IsActivedDate { get; set; }
        public string PublisherGrade { get; set; }
    }
}
