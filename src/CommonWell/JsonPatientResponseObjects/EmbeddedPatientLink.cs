/*
 * An array of Links sets, kept in a public field named patientLink.
 */
using RestClients.CommonWell.JsonObjects;

namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class EmbeddedPatientLink
    {
        public Links[] patientLink;
    }
}
