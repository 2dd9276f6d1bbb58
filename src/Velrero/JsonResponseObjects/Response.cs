/*
 * Envelopes that the repository deserializes replies into. Each reply type extends BaseResponse,
 * whose nested Response holds status as a string, so callers compare it against "200" rather than
 * a number. The separate success flag is what submitCarePlan reads in place of status. Each
 * subclass adds the payload that one call returns; CarePlansResponse, for example, adds carePlans
 * for queryMultipleCarePlans.
 */
using System.Collections.Generic;

namespace RestClients.Velrero.JsonResponseObjects
{
    public class Response
    {
        public string message { get; set; }
        public string status { get; set; }
        public string code { get; set; }
    }

    public class BaseResponse
    {
        public Response response { get; set; }
        public string errormessage { get; set; }
        public bool success { get; set; }
    }

    public class CarePlanResponse
        :BaseResponse
    {
        public RestClients.Velrero.JsonObjects.CarePlan carePlan { get; set; }
    }

    public class CarePlansResponse
        : BaseResponse
    {
        public List<RestClients.Velrero.JsonObjects.CarePlan> carePlans { get; set; }
    }

    public class ClinicalNotesResponse
        :BaseResponse
    {
        public List<RestClients.Velrero.JsonObjects.ClinicalNotesReport> clinicalNotesReports { get; set; }
    }

    public class ConsentResponse
        :BaseResponse
    {
        public RestClients.Velrero.JsonObjects.Consent consent { get; set; }
        public string consentFile { get; set; }
        public RestClients.Velrero.JsonObjects.FileDetails fileDetails { get; set; }
    }

    public class TimeSpentResponse
         :BaseResponse
    {
        public List<RestClients.Velrero.JsonObjects.TimeSpentPerPatient> timeSpent { get; set; }
    }
}
