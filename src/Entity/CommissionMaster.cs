/*
 * Holds one row of an int Id, a CommissionType string and a nullable Fixed integer.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class CommissionMaster
    {
        public int Id { get; set; }
        public string CommissionType { get; set; }
        public Nullable<int> Fixed { get; set; }
    }
}
