/*
 * Holds an integer Id paired with a Name string, with no behavior of its own.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetAllManager_Result
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
