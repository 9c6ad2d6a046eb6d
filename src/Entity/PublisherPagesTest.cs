/*
 * Holds a page's site link, publisher link, name, alias, grade and activity flags. Every field
 * except Id can be null or empty, and nothing validates them.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherPagesTest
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
        /// IsActivedDate is an int?, so it holds a number and not a DateTime.
        /// </summary>
        public Nullable<int> IsActivedDate { get; set; }
        public string PublisherGrade { get; set; }
    }
}
