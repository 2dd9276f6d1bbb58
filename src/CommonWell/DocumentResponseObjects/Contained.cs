/*
 * A resource embedded in a document reference; name is typed object, so its JSON has no fixed
 * shape.
 */
using RestClients.CommonWell.JsonObjects;

namespace RestClients.CommonWell.DocumentResponseObjects
{
    public class Contained
    {
        public string resourceType { get; set; }
        public string _id { get; set; }
        public object name { get; set; }
        public Telecom telecom { get; set; }
        public Organization organization { get; set; }
        public Role[] role { get; set; }
        public Specialty[] specialty { get; set; }
    }
}
