/*
 * Holds one row of an int Id, a nullable PublisherId, two URL strings, a Type string and a
 * nullable integer Status.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class DeactiveReferral
    {
        public int Id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public string URL { get; set; }
        public string DefaultURL { get; set; }
        public string Type { get; set; }
        public Nullable<int> Status { get; set; }
    }
}
