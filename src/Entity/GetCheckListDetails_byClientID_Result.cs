/*
 * Declares the same five properties as GetCheckListDetails_Result, but the types are unrelated, so
 * values pass between them only by copying each member.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetCheckListDetails_byClientID_Result
    {
        public int ClientId { get; set; }
        public string Questions { get; set; }
        public string Comment { get; set; }
        public bool IsSelected { get; set; }
        public short QuestionId { get; set; }
    }
}
