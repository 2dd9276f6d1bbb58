/*
 * An array of patient link changes under the JSON key patientLink.
 */
namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class EmbeddedPatientLinkChange
    {
        public PatientLinkChange[] patientLink { get; set; }
    }
}
