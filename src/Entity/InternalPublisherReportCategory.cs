/*
 * Maps a category name to a nullable category id and value, with no rule tying the two together.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public class InternalPublisherReportCategory
    {
        public int Id { get; set; }
        public string CategoryName { get; set; }
        public Nullable<int> CategoryId { get; set; }
        public Nullable<int> CategoryValue { get; set; }
    }
}
