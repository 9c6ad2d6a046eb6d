/*
 * Holds a checklist question with a short id, byte sort order (0 to 255), team code and nullable
 * IsStatic integer.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class ProgramCheclkist
    {
        public short QuestionId { get; set; }
        public Nullable<byte> SortOrder { get; set; }
        public string TeamCode { get; set; }
        public string Questions { get; set; }
        public Nullable<int> IsStatic { get; set; }
    }
}
