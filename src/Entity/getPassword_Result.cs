/*
 * Holds a short UserId, a byte UserTypeId limited to 0 through 255, and UserType, UserName and
 * Password strings.
 */
namespace Partner.GarreLia.Entity
{
    public  class getPassword_Result
    {
        public short UserId { get; set; }
        public byte UserTypeId { get; set; }
        public string UserType { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
