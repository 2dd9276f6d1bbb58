/*
 * The provider sent as JSON in the optional provider part of sumbitPatientConsent, made of four
 * string fields.
 */
using RestClients.Velrero.JsonBodyObjects;

namespace RestClients.Velrero.JsonObjects
{
    public class Provider 
    {
        public string providerId { get; set; }
        public string lastName { get; set; }
        public string firstName { get; set; }
        public string phone { get; set; }
    }
}
