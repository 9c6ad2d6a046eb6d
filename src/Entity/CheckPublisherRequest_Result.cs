/*
 * Publisher request row holding contact details, status, creation date, user and payout types,
 * region code and mail status.
 */
namespace Partner.GarreLia.Entity
{

    public class CheckPublisherRequest_Result
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string CompanyName { get; set; }
        public string EmailId { get; set; }
        public string Phone { get; set; }
        public string Website { get; set; }
        /// <summary>
        /// Status and IsPublisherCreated are plain ints and CreatedDate a plain DateTime, so none
        /// can be null; unset, they read 0 and DateTime.MinValue.
        /// </summary>
        public int Status { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public string UserType { get; set; }
        public string PayoutType { get; set; }
        public int IsPublisherCreated { get; set; }
        public string RegionCode { get; set; }
        public string MailStatus { get; set; }
    }
}
