/*
 * Holds a page Id, PageName and PermissionId, with PageType as the only nullable member.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class getPublisherPagesByPageName_Result
    {
        public int Id { get; set; }
        public string PageName { get; set; }
        public int PermissionId { get; set; }
        public Nullable<int> PageType { get; set; }
    }
}
