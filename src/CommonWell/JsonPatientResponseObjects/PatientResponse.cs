/*
 * A returned patient: links, active flag as text, a Provider from this namespace, identifiers and
 * demographic details.
 */
using RestClients.CommonWell.JsonObjects;

namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class PatientResponse
    {
        public Links _links { get; set; }
        public string active { get; set; }
        public Provider provider { get; set; }
        public Identifier[] identifier { get; set; }
        public Details details { get; set; }
    }
}
