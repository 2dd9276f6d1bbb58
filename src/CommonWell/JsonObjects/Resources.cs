/*
 * Message, code, reference and help, all kept as plain strings.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Resources
    {
        public string message { get; set; }
        public string code { get; set; }
        public string reference{ get; set; }
        public string help { get; set; }
    }
}
