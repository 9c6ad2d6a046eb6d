/*
 * Holds FirstName, PublisherID and a nullable long Column1 whose meaning this class does not
 * define.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetPublisherListByPIdList_Result
    {
        public string FirstName { get; set; }
        public int PublisherID { get; set; }
        public Nullable<long> Column1 { get; set; }
    }
}
