/*
 * Holds an id, a nullable PublisherId, a PageName and an Alias; of the two numbers only
 * PublisherId may be null.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetPlacement_Result
    {
        public int id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public string PageName { get; set; }
        public string Alias { get; set; }
    }
}
