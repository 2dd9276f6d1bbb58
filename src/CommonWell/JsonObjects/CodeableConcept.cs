/*
 * A set of codings, plus free text and a primary value kept as a string.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class CodeableConcept
    {
        public Coding[] coding { get; set; }
        public string text { get; set; }
        public string primary { get; set; }
    }
}
