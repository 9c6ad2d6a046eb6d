/*
 * Same id, code and name shape as Category_ADX, also in lower-camel.
 */
namespace Partner.GarreLia.Entity
{
    public class Category_OTHERS
    {
        public int categoryId { get; set; }
        public string categoryCode { get; set; }
        public string categoryName { get; set; }
    }
}
