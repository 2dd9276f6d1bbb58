/*
 * Time spent for one patient, keyed by enterprise, practice, provider and patient ids, together
 * with its care events; both time-spent calls use lists of these.
 */
using System.Collections.Generic;

namespace RestClients.Velrero.JsonObjects
{
    public class TimeSpentPerPatient
    {
        public string enterpriseId { get; set; }
        public string practiceId { get; set; }
        public string providerId { get; set; }
        public string patientId { get; set; }
        public List<CareEvent> careEvents { get; set; }
    }
}
