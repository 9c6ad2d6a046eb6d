/*
 * Pairs an integer CategoryID with its CategoryName; plain data with no behavior.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetCategoryList_Result
    {
        public int CategoryID { get; set; }
        public string CategoryName { get; set; }
    }
}
