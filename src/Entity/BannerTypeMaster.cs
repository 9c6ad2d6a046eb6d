/*
 * Banner type name with an id and a nullable active flag.
 */
namespace Partner.GarreLia.Entity
{
    using System;

    public class BannerTypeMaster
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
