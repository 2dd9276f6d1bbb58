/*
 * An error body with message, code, reference, and a help link given as an Href.
 */
using RestClients.CommonWell.JsonObjects;

namespace RestClients.CommonWell.JsonResponseObjects
{
    public class ErrorResponse
    {
        public string message { get; set; }
        public string code { get; set; }
        public string reference { get; set; }
        public Href help { get; set; }
    }
}
