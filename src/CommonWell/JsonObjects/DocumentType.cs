/*
 * Wraps the codings that give a document's type.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class DocumentType
    { 
        public Coding[] coding { get; set; }
    }
}
