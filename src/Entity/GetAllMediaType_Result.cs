/*
 * Carries an integer Id and a Name string, with no logic of its own.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetAllMediaType_Result
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
