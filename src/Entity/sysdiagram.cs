/*
 * Holds a named diagram entry with a principal id, a diagram id, an optional version and a binary
 * definition.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class sysdiagram
    {
        public string name { get; set; }
        public int principal_id { get; set; }
        public int diagram_id { get; set; }
        public Nullable<int> version { get; set; }
        /// <summary>
        /// definition is a byte array, so it is null until set, and assigning it shares the same
        /// array rather than copying it.
        /// </summary>
        public byte[] definition { get; set; }
    }
}
