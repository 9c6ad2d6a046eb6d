/*
 * Holds the currency and button text tied to a LanguageId, which this class does not check against
 * any other record.
 */
using System;

namespace Partner.GarreLia.Entity
{
    public class LanguageDetail
    {
        public int Id { get; set; }
        public Nullable<int> LanguageId { get; set; }
        public string Currency { get; set; }
        public string ButtonText { get; set; }
    }
}
