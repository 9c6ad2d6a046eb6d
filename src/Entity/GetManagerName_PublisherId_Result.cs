/*
 * Combines publisher contact strings with a nullable ManagerId, a region code, a commission type
 * string and a nullable Channel; PublisherId is the only non-nullable number.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetManagerName_PublisherId_Result
    {
        public int PublisherId { get; set; }
        public string firstname { get; set; }
        public string companyName { get; set; }
        public string email { get; set; }
        public string Weburl { get; set; }
        public Nullable<int> ManagerId { get; set; }
        public string regioncode { get; set; }
        public string CommissionType { get; set; }
        public string Zipcode { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// This lowercase name property is separate from firstname and companyName; the class does
        /// not relate them.
        /// </summary>
        public string name { get; set; }
        public Nullable<int> Channel { get; set; }
    }
}
