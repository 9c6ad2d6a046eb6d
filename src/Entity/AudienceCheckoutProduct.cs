/*
 * Checkout count for one program and region code, tied to a report date, a report time and an
 * update date.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class AudienceCheckoutProduct
    {
        public int AudienceCheckoutProductId { get; set; }
        public Nullable<System.DateTime> ReportDate { get; set; }
        public Nullable<int> ReportTime { get; set; }
        public string ProgramName { get; set; }
        public string RegionCode { get; set; }
        /// <summary>
        /// Nullable, so a missing count stays null rather than reading as zero.
        /// </summary>
        public Nullable<int> CheckoutCount { get; set; }
        public Nullable<bool> Status { get; set; }
        public Nullable<System.DateTime> UpdatedDate { get; set; }
    }
}
