/*
 * Holds a menu entry's name, URL and program type, plus an IsActive flag that may be null.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public class MenuMaster
    {
        public int Id { get; set; }
        public string MenuName { get; set; }
        public string Url { get; set; }
        public string ProgramType { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
