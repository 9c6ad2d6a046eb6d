/*
 * Holds a notification's message and date with an achieved flag, a notifyid, and an IP address,
 * user login and login time. Every property except id may be null.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class Notification
    {
        public int id { get; set; }
        public Nullable<System.DateTime> notifyDate { get; set; }
        public string Message { get; set; }
        public Nullable<bool> achieved { get; set; }
        public Nullable<int> notifyid { get; set; }
        public string IPaddress { get; set; }
        public string UserLogin { get; set; }
        public Nullable<System.DateTime> LoginTime { get; set; }
    }
}
