/*
 * Pairs a consent with optional file metadata, and sumbitPatientConsent sends each of them as its
 * own form part.
 */
using RestClients.Velrero.JsonObjects;

namespace RestClients.Velrero.JsonBodyObjects
{
    public class SubmitPatientConsent
    {
        public Consent consent { get; set; }
        public InputStream inputStream { get; set; }
    }
}
