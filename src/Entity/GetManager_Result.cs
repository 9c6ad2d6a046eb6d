/*
 * Same five members as GetManagerList_Result; Id is the only value-type member and defaults to 0.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetManager_Result
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
