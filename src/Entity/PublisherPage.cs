/*
 * Describes one page under a publisher site: its name, alias, grade, category and several activity
 * flags. Each link and flag is nullable, so an unset value reads as null.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherPage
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
        /// IsActivedDate is typed int?, not DateTime, so it stores a number. Date arithmetic needs
        /// a conversion.
        /// </summary>
        public Nullable<int> IsActivedDate { get; set; }
        public string PublisherGrade { get; set; }
        public Nullable<int> CategoryId { get; set; }
    }
}
