/*
 * Stores a formula as text for a client, with an active flag. Nothing in this type parses or
 * evaluates it.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class SalesFormulae
    {
        public int Id { get; set; }
        public Nullable<int> ClientId { get; set; }
        public string Formulae { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
