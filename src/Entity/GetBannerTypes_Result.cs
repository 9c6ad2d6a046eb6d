/*
 * Holds an Id, a Type string and a nullable IsActive flag that reads null until set.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public  class GetBannerTypes_Result
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }
}
