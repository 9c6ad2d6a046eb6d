/*
 * Pairs a lowercase id with a notifyname string, with no other members.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetNotificationTypes_Result
    {
        public int id { get; set; }
        public string notifyname { get; set; }
    }
}
