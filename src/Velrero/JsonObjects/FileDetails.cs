/*
 * Metadata for a consent file, returned in ConsentResponse. Unlike in InputStream, size here is an
 * int, while the three dates remain unparsed strings.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class FileDetails
    {
        public string name { get; set; }
        public string type { get; set; }
        public int size { get; set; }
        public string fileName { get; set; }
        public string parameters { get; set; }
        public string readDate { get; set; }
        public string modificationDate { get; set; }
        public string creationDate { get; set; }
    }
}
