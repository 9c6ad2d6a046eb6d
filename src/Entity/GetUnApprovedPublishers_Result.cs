/*
 * Pairs a lowercase publisherid with a companyname string, nothing more.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetUnApprovedPublishers_Result
    {
        public int publisherid { get; set; }
        public string companyname { get; set; }
    }
}
