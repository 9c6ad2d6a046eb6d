/*
 * Links a publisher to a placement with a numeric Status. All three links are int?, so any of them
 * can be null.
 */
namespace Partner.GarreLia.Entity
{
    using System;
    
    public partial class PublisherEnable
    {
        public int Id { get; set; }
        public Nullable<int> PublisherId { get; set; }
        public Nullable<int> PlacementId { get; set; }
        public Nullable<int> Status { get; set; }
    }
}
