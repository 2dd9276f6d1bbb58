/*
 * A generic response envelope; for example BaseResponse<EmbeddedPatient> puts the patient array
 * under _embedded.
 */
using RestClients.CommonWell.JsonObjects;

namespace RestClients.CommonWell.JsonResponseObjects
{
    public class BaseResponse<T>
    {
        public Links _links { get; set; }
        public string message { get; set; }
        public T _embedded { get; set; }
    }
}
