/*
 * A resource type string with an array of document entries.
 */
namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class DocumentBundle
    {
        public string resourceType { get; set; }
        public DocumentInfo[] entry { get; set; }
    }
}
