/*
 * Has the same three members as GetCategoryADX_Result, but as a separate type with no shared base.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetCategoryOthers_Result
    {
        public int categoryId { get; set; }
        public string categoryCode { get; set; }
        public string categoryName { get; set; }
    }
}
