/*
 * Buyer record with a code, a name, a network flag and a nullable Parent_ID that stays null when
 * unset.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class Buyer
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public Nullable<bool> IsNetwork { get; set; }
        public Nullable<int> Parent_ID { get; set; }
    }
}
