/*
 * Placement entry in a bulk batch with alias, placement name, status and publisher id; BulkId is a
 * nullable long.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class BulkPlacement
    {
        public int Id { get; set; }
        public Nullable<long> BulkId { get; set; }
        public string Alias { get; set; }
        public string PlacementName { get; set; }
        public Nullable<bool> Status { get; set; }
        public Nullable<int> PublisherId { get; set; }
    }
}
