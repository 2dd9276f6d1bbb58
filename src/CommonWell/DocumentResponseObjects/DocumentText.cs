/*
 * Pairs a status string with a div string for a document's text.
 */
namespace RestClients.CommonWell.DocumentResponseObjects
{
    public class DocumentText
    {
        public string status { get; set; }
        public string div { get; set; }
    }
}
