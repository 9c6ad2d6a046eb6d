/*
 * Holds FirstName, PageName and Program strings with a nullable PageType, while PublisherId and Id
 * are plain ints that read 0 when unset.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetRegionPermission_Result
    {
        public string FirstName { get; set; }
        public string PageName { get; set; }
        public string Program { get; set; }
        public Nullable<int> PageType { get; set; }
        public int PublisherId { get; set; }
        public int Id { get; set; }
    }
}
