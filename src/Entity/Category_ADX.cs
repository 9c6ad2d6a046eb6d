/*
 * Category with an id, a code and a name, using lower-camel property names.
 */
namespace Partner.GarreLia.Entity
{
    public class Category_ADX
    {
        public int categoryId { get; set; }
        public string categoryCode { get; set; }
        public string categoryName { get; set; }
    }
}
