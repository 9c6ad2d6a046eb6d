/*
 * Pairs a short UserId with an int ID, plus nullable audit and status fields. The two int? fields
 * accept any integer, not only 0 or 1.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class UserPermission
    {
        public short UserId { get; set; }
        public int ID { get; set; }
        public Nullable<short> AddedUser { get; set; }
        public Nullable<System.DateTime> AddedDate { get; set; }
        public Nullable<int> Retarget { get; set; }
        public Nullable<int> Status { get; set; }
    }
}
