/*
 * An array of document references under the JSON key DocumentReference.
 */
namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class EmbeddedDocumentReference
    {
        public DocumentReference[] DocumentReference { get; set; }
    }
}
