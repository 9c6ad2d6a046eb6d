/*
 * Holds an auth token string for a user with its issue and expiry times. Both times are nullable.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class Token
    {
        public int TokenId { get; set; }
        /// <summary>
        /// UserId is a short?, so ids above 32767 cannot be stored, and an int needs an explicit
        /// cast.
        /// </summary>
        public Nullable<short> UserId { get; set; }
        public string AuthToken { get; set; }
        public Nullable<System.DateTime> IssuedOn { get; set; }
        public Nullable<System.DateTime> ExpiresOn { get; set; }
    }
}
