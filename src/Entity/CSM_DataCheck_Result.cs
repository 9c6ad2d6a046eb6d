/*
 * Carries nine nullable integer values with no behaviour of its own; each property can be null, so
 * a reader must check HasValue before using Value.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class CSM_DataCheck_Result
    {
        public Nullable<int> Column1 { get; set; }
        public Nullable<int> Column2 { get; set; }
        public Nullable<int> Column3 { get; set; }
        public Nullable<int> Column4 { get; set; }
        public Nullable<int> Column5 { get; set; }
        public Nullable<int> Column6 { get; set; }
        public Nullable<int> Column7 { get; set; }
        public Nullable<int> Column8 { get; set; }
        public Nullable<int> Column9 { get; set; }
    }
}
