/*
 * Holds a phone number and message text under an integer id.
 */
namespace Partner.GarreLia.Entity
{
    public class Message
    {
        public int Id { get; set; }
        public string PhoneNo { get; set; }
        public string Message1 { get; set; }
    }
}
