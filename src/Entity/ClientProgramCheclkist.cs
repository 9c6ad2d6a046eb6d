/*
 * One answer on a client's checklist: a short question id, a selection flag, the question text and
 * a comment.
 */
namespace Partner.GarreLia.Entity
{
    public class ClientProgramCheclkist
    {
        public int ClientId { get; set; }
        public short QuestionId { get; set; }
        public bool IsSelected { get; set; }
        public string Question { get; set; }
        public string Comment { get; set; }
    }
}
