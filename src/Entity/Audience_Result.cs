/*
 * Same three nullable fields as AudienceSearch_Result: client id, program name and added date.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class Audience_Result
    {
        public Nullable<int> ClientId { get; set; }
        public string ProgramName { get; set; }
        public Nullable<System.DateTime> AddedDate { get; set; }
    }
}
