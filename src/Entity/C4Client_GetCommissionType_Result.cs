/*
 * Commission type row: an id, the type name and a nullable integer Fixed value.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class C4Client_GetCommissionType_Result
    {
        public int Id { get; set; }
        public string CommissionType { get; set; }
        public Nullable<int> Fixed { get; set; }
    }
}
