/*
 * Carries a user name, a password string and a LoginType number as settable properties, with no
 * checks and no behaviour.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherFileAccess
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string password { get; set; }
        public Nullable<int> LoginType { get; set; }
    }
}
