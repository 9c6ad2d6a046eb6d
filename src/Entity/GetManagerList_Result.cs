/*
 * Carries an Id with Name, Email, Username and Password strings; its members match
 * GetManager_Result exactly, though the types are distinct.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetManagerList_Result
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
