/*
 * A link change with links, a patient, an integer assurance level, and a visit typed object so its
 * JSON has no fixed shape.
 */
using RestClients.CommonWell.JsonObjects;

namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class LinkChange
    {
        public Links _links { get; set; }
        public object visit{ get; set; }
        public int assuranceLevel { get; set; }
        public Patient patient { get; set; }
    }
}
