/*
 * Captures one incoming publisher request: contact details, website, user and payout types,
 * region, and status and mail-status fields. Status, CreatedDate and IsPublisherCreated are not
 * nullable.
 */
namespace Partner.GarreLia.Entity
{
    
    public partial class PublisherRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string CompanyName { get; set; }
        public string EmailId { get; set; }
        public string Phone { get; set; }
        public string Website { get; set; }
        /// <summary>
        /// Unassigned, Status reads 0 and CreatedDate reads DateTime.MinValue (year 1).
        /// </summary>
        public int Status { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public string UserType { get; set; }
        public string PayoutType { get; set; }
        /// <summary>
        /// IsPublisherCreated is an int, not a bool, so it can hold any number.
        /// </summary>
        public int IsPublisherCreated { get; set; }
        public string RegionCode { get; set; }
        public string MailStatus { get; set; }
    }
}
