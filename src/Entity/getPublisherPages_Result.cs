/*
 * Same Id and PageName pair as getPublisherPagesNew_Result, as a separate type.
 */
namespace Partner.GarreLia.Entity
{
    public  class getPublisherPages_Result
    {
        public int Id { get; set; }
        public string PageName { get; set; }
    }
}
