/*
 * Holds one site address for a publisher along with an optional active flag.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherSite
    {
        public int Id { get; set; }
        /// <summary>
        /// PublisherId is a plain int, so an unset value is 0 rather than null.
        /// </summary>
        public int PublisherId { get; set; }
        public string PublisherSite1 { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
