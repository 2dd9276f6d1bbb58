/*
 * Holds the token, the Base64 file text and the provider for a document export.
 */
namespace RestClients.CircleLink.JsonObjects
{
    public class ExportCCDDto
    {
        public string access_token { get; set; }
        public string file { get; set; }
        public Provider provider { get; set; }
    }
}
