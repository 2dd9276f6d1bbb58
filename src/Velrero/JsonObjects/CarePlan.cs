/*
 * A full care plan, sent by submitCarePlan and updateCarePlan and returned by the care-plan
 * queries. The JsonBodyObjects using is needed because each list holds wrapper objects, so every
 * item serializes under its own name; goals, for example, becomes [{"goal": {...}}]. There are two
 * medication lists that share the same wrapper type, and the created, edited and authorized
 * sign-offs each pair a Name with a date-time string.
 */
using RestClients.Velrero.JsonBodyObjects;
using System.Collections.Generic;

namespace RestClients.Velrero.JsonObjects
{
    public class CarePlan
    {
        public string carePlanId { get; set; }
        public string status { get; set; }
        public PersonDateTime createdBy { get; set; }
        public PersonDateTime editedBy { get; set; }
        public PersonDateTime authorizedBy { get; set; }
        public bool isCarePlanUpdated { get; set; }
        public string providerId { get; set; }
        public string patientId { get; set; }
        public Assessments assessments { get; set; }
        public List<InterventionObj> interventions { get; set; }
        public List<AppointmentObj> appointments { get; set; }
        public List<GoalObj> goals { get; set; }
        public List<DiagnosisObj> diagnoses { get; set; }
        public List<MedicationObj> medicationsAsPerEHR { get; set; }
        public List<MedicationObj> medicationsAsPerPatient { get; set; }
        public List<AllergyObj> allergies { get; set; }
        public List<CareTeamMemberObj> careTeam { get; set; }
        public string comment { get; set; }
    }

}
