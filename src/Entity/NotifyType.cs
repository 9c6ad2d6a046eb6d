/*
 * Pairs an integer id with a notifyname string.
 */
namespace Partner.GarreLia.Entity
{
    public class NotifyType
    {
        public int id { get; set; }
        public string notifyname { get; set; }
    }
}
