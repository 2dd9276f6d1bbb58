/*
 * A file record returned by the report and note queries; file and created_at stay raw strings and
 * are not decoded.
 */
namespace RestClients.CircleLink.JsonResponseObjects
{
    public class FileResponse
    {
        public string patientId { get; set; }
        public string providerId { get; set; }
        public string comment { get; set; }
        public string file { get; set; }
        public string fileType { get; set; }
        public string created_at { get; set; } 
    }
}
