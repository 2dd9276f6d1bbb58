/*
 * A medication entry used by both medication lists of a CarePlan; it combines a Code, a route
 * Code, a Dosage and a Frequency, with dates kept as strings.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Medication
    {
        public Code code { get; set; }
        public string status { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public Dosage dosage { get; set; }
        public Frequency frequency { get; set; }
        public Code route { get; set; }
        public string comment { get; set; }
    }
}
