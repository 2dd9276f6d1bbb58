/*
 * Consent file metadata posted as the inputStream form part. Every value is a string, consentFile
 * and size included, unlike the int size in FileDetails.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class InputStream
    {
        public string consentFile { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string size { get; set; }
        public string fileName { get; set; }
        public string parameters { get; set; }
        public string readDate { get; set; }
        public string modificationDate { get; set; }
        public string creationDate { get; set; }
    }
}
