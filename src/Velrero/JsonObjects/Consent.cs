/*
 * A consent record saying who gave it and when, plus type and value strings.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Consent
    {
        public ConsentBy consentBy { get; set; }
        public string consentType { get; set; }
        public string consentValue { get; set; }
    }
}
