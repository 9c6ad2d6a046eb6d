/*
 * Holds id, a nullable PublisherId, PageName, Alias, a plain int PageId and PublisherGrade, the
 * same six members as getPublisherpagesByPublisherId_Result.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getPublisherpagesByPublisher1_Result
    {
        public int id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public string PageName { get; set; }
        public string Alias { get; set; }
        public int PageId { get; set; }
        public string PublisherGrade { get; set; }
    }
}
