/*
 * Has exactly the same six properties and types as UserPermission, so values copy across field by
 * field without conversion. It holds no logic.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class UserPermission1
    {
        public short UserId { get; set; }
        public int ID { get; set; }
        public Nullable<short> AddedUser { get; set; }
        public Nullable<System.DateTime> AddedDate { get; set; }
        public Nullable<int> Retarget { get; set; }
        public Nullable<int> Status { get; set; }
    }
}
