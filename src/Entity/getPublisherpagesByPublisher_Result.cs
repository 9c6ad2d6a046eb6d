/*
 * Carries id, a nullable PublisherId, PageName and Alias, the first four members of
 * getPublisherpagesByPublisherId_Result.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getPublisherpagesByPublisher_Result
    {
        public int id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public string PageName { get; set; }
        public string Alias { get; set; }
    }
}
