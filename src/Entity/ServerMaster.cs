/*
 * Describes a server by name, IP text, status text, active flag, report date, description and load
 * time. All values except Id may be null.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class ServerMaster
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Ip is plain text, so nothing checks that it is a valid address.
        /// </summary>
        public string Ip { get; set; }
        public string Status { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<System.DateTime> ReportDate { get; set; }
        public string ServerDescription { get; set; }
        public Nullable<int> LoadTime { get; set; }
    }
}
