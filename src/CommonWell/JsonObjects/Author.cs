/*
 * Holds one reference string that points to a document's author.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Author
    {
        public string reference { get; set; }
    }
}
