/*
 * Holds one row of seven strings, with mostly lower-case property names; PublisherId is stored as
 * a string here rather than an integer.
 */
namespace Partner.GarreLia.Entity
{
    public partial class File_ProspXMl_Result
    {
        public string programcode { get; set; }
        public string regioncode { get; set; }
        public string networkcode { get; set; }
        public string city { get; set; }
        public string bannerurl { get; set; }
        public string bannerType { get; set; }
        public string PublisherId { get; set; }
    }
}
