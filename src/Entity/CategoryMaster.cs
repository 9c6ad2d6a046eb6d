/*
 * Category lookup that pairs an integer CategoryID with its name.
 */
namespace Partner.GarreLia.Entity
{
    public class CategoryMaster
    {
        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
    }
}
