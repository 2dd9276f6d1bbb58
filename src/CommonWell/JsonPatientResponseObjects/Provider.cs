/*
 * A provider reference made of type, reference and display strings.
 */
using RestClients.CommonWell.JsonObjects;

namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class Provider
    {
        public string type { get; set; }
        public string reference { get; set; }
        public string display { get; set; }
    }
}
