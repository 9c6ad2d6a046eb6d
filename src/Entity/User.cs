/*
 * Holds a user's account fields, contact details, and a set of nullable flag and date properties,
 * with no logic. Being partial, its members can be extended in another declaration of the same
 * class.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class User
    {
        /// <summary>
        /// UserId is a short, so identifiers range from -32768 to 32767. UserTypeId is a byte,
        /// which limits it to 0 through 255.
        /// </summary>
        public short UserId { get; set; }
        public byte UserTypeId { get; set; }
        public string UserType { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public Nullable<System.DateTime> RegDate { get; set; }
        public Nullable<byte> StatusId { get; set; }
        public Nullable<bool> IsProspective { get; set; }
        public string ProgramPermission { get; set; }
        public Nullable<short> AddedUser { get; set; }
        public Nullable<System.DateTime> AddedDate { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
        /// <summary>
        /// These flags are bool? and can be null as well as true or false, so a check like == true
        /// treats null as false. IsPopUp alone is an int?.
        /// </summary>
        public Nullable<bool> Prosp { get; set; }
        public Nullable<bool> Retarget { get; set; }
        public Nullable<bool> display { get; set; }
        public Nullable<int> IsPopUp { get; set; }
        public Nullable<bool> Channel { get; set; }
        public Nullable<bool> Branding { get; set; }
        public Nullable<bool> Pop { get; set; }
    }
}
