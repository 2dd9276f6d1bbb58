/*
 * A photo record with links, a subject typed as Resources, height, width and bits as strings, and
 * Attachment content.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Picture
    {
        public Links _links { get; set; }
        public Resources subject { get; set; }
        public string dateTime { get; set; }
        public string height { get; set; }
        public string width { get; set; }
        public string bits { get; set; }
        public Attachment content { get; set; }
    }
}
