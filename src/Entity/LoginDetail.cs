/*
 * Records one login as a user id, a time and a client IP held as text, with every field except Id
 * optional.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public class LoginDetail
    {
        public int Id { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> LoginTime { get; set; }
        public string UserIp { get; set; }
    }
}
