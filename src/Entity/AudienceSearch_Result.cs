/*
 * Pairs a client id and a program name with an added date; every field may be null.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class AudienceSearch_Result
    {
        public Nullable<int> ClientId { get; set; }
        public string ProgramName { get; set; }
        public Nullable<System.DateTime> AddedDate { get; set; }
    }
}
