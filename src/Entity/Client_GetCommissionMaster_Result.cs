/*
 * Holds one row: an int Id, a CommissionType string and a nullable Fixed integer, the same
 * properties as CommissionMaster.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class Client_GetCommissionMaster_Result
    {
        public int Id { get; set; }
        public string CommissionType { get; set; }
        public Nullable<int> Fixed { get; set; }
    }
}
