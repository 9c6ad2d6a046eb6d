/*
 * Same shape as ClientProgramCheclkist: client id, short question id, selection flag, question and
 * comment.
 */
namespace Partner.GarreLia.Entity
{
    public class ClientProgramCheclkist1
    {
        public int ClientId { get; set; }
        public short QuestionId { get; set; }
        public bool IsSelected { get; set; }
        public string Question { get; set; }
        public string Comment { get; set; }
    }
}
