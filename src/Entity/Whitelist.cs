/*
 * Holds a URL string with an int Id and a nullable int IsActive flag.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class Whitelist
    {
        public int Id { get; set; }
        public string URL { get; set; }
        public Nullable<int> IsActive { get; set; }
    }
}
