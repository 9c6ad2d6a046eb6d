/*
 * Holds a ClientId, question text, a comment, a non-nullable IsSelected flag that defaults to
 * false, and a short QuestionId.
 */
namespace Partner.GarreLia.Entity
{
    public  class GetCheckListDetails_Result
    {
        public int ClientId { get; set; }
        public string Questions { get; set; }
        public string Comment { get; set; }
        public bool IsSelected { get; set; }
        public short QuestionId { get; set; }
    }
}
