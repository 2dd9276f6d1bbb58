/*
 * A coded value reused across allergies, diagnoses, goals, interventions, medications and
 * assessment questions and answers.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Code
    {
        public string code { get; set; }
        public string system { get; set; }
        public string display { get; set; }
    }
 }
