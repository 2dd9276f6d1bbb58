/*
 * A returned person with links, an enrollment flag and summary, demographic details and a lola
 * string.
 */
using RestClients.CommonWell.JsonObjects;

namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class PersonResponse
    {
        public Links _links { get; set; }
        public string enrolled { get; set; }
        public EnrollmentSummary enrollmentSummary { get; set; }
        public Details details { get; set; }
        public string lola { get; set; }
    }
}
