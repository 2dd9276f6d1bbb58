/*
 * An array of patient responses under the JSON key patient.
 */
namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class EmbeddedPatient
    {
        public PatientResponse[] patient { get; set; }
    }
}
