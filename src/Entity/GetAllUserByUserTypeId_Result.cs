/*
 * Pairs a Name with a UserId typed as short, so ids fit within -32768 to 32767.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetAllUserByUserTypeId_Result
    {
        public string Name { get; set; }
        public short UserId { get; set; }
    }
}
