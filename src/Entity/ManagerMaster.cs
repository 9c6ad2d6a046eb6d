/*
 * Holds one manager's id, name, email, username and password as plain settable properties.
 */
namespace Partner.GarreLia.Entity
{
    public class ManagerMaster
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
