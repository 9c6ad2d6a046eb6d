/*
 * Pairs an Id and a PageName with an optional PublisherId. Null means no publisher was assigned.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherPagesLoadTest
    {
        public int Id { get; set; }
        public string PageName { get; set; }
        public Nullable<int> PublisherId { get; set; }
    }
}
