/*
 * A patient link change whose assurance level and patient are both plain strings, unlike
 * LinkChange.
 */
using RestClients.CommonWell.JsonObjects;

namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class PatientLinkChange
    {
        public Links _links { get; set; }
        public string assuranceLevel { get; set; }
        public string patient { get; set; }
    }
}
