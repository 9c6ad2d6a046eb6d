/*
 * Shares all six members with getPublisherpagesByPublisher1_Result; id and PageId read 0 when
 * unset, while PublisherId may be null.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getPublisherpagesByPublisherId_Result
    {
        public int id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public string PageName { get; set; }
        public string Alias { get; set; }
        public int PageId { get; set; }
        public string PublisherGrade { get; set; }
    }
}
