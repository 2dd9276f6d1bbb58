/*
 * A synchronous client for a care-management REST API served under the /cmi/v1 path of a base URL.
 * The constructor stores the enterprise, practice and credential values and builds one HttpClient
 * that every method shares. Each method builds its own request, adds a Basic Authorization header
 * made from the stored username and password, blocks on SendAsync(...).Result, and reads the reply
 * through the JsonResponseObjects envelopes. Queries put enterpriseId and practiceId in the query
 * string; most submits send them as multipart form parts, but submitCarePlan sends them as
 * headers. A non-OK HTTP status comes back as null, or as false.
 */
using Newtonsoft.Json;
using RestClients.Velrero.JsonBodyObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using RestClients.Velrero.JsonResponseObjects;
using System.Net;
using RestClients.Velrero.JsonObjects;

namespace RestClients.Velrero
{
    public class VelreroRepository
    {
        /// <summary>
        /// _enterpriseId and _practiceId go out with every request, and the credentials are encoded
        /// into a header again on each call.
        /// </summary>
        private string _enterpriseId;
        private string _practiceId;
        private string _userName;
        private string _password;
        private string _baseUrl;
        /// <summary>
        /// Created once in the constructor and reused by every call; it carries the default Accept
        /// and Authorization headers.
        /// </summary>
        private HttpClient httpClient;

        /// <summary>
        /// Stores the values as given and neither checks them nor contacts the server, so a wrong
        /// baseUrl or password only shows up on the first call.
        /// </summary>
        public VelreroRepository(string enterpriseId, string practiceId, string username, string password, string baseUrl)
        {
            _baseUrl = baseUrl;
            _enterpriseId = enterpriseId;
            _practiceId = practiceId;
            _userName = username;
            _password = password;

            httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Basic credentials are the username and password joined by a colon, taken as ASCII
            // bytes and Base64-encoded: "a" and "b" give "a:b" and the header "Basic YTpi".
            // Characters outside ASCII become '?' before encoding.
            httpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                                string.Format("{0}:{1}", _userName, _password))));
        }

        #region Patients

        /// <summary>
        /// Submit a new patient consent
        /// </summary>
        public bool sumbitPatientConsent(SubmitPatientConsent consent, string patientEternalId, out string responseText, Provider provider = null)
        {

            // Builds a multipart body with one text part per value: the ids, the consent
            // serialized by Json.NET, and the provider and inputStream JSON only when they are not
            // null. The consent argument must not be null, because its consent property is read
            // here.
            var formData = new MultipartFormDataContent();
            formData.Add(new StringContent(this._enterpriseId), "enterpriseId");
            // patientEternalId is sent under the form name patientId.
            formData.Add(new StringContent(patientEternalId), "patientId");
            formData.Add(new StringContent(this._practiceId), "practiceId");
            // Only the inner Consent is serialized here, and the file metadata travels in the
            // separate inputStream part below.
            formData.Add(new StringContent(JsonConvert.SerializeObject(consent.consent)), "consent");
            if (provider != null)
            {
                formData.Add(new StringContent(JsonConvert.SerializeObject(provider)), "provider");
            }

            if (consent.inputStream != null)
            {
                formData.Add(new StringContent(JsonConvert.SerializeObject(consent.inputStream)), "inputStream");
            }

            // PUT to /cmi/v1/patient/consent; queryPatientConsent uses the same path with GET.
            var request = new HttpRequestMessage(HttpMethod.Put, this._baseUrl + "/cmi/v1/patient/consent")
            {
                Content = formData
            };
            // Built from the stored credentials at call time, in the same form as in the
            // constructor.
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                               string.Format("{0}:{1}", this._userName, this._password))));

            // .Result blocks the calling thread until the reply arrives, so network failures
            // surface as an AggregateException rather than as false.
            var httpResponse = httpClient.SendAsync(request).Result;
            var httpResponseContent = httpResponse.Content;
            // The body is read before the status check so that it can be returned on both paths.
            var responseData = httpResponseContent.ReadAsStringAsync().Result;

            // HTTP 200 alone is not enough: true also needs the envelope's own status string to be
            // "200", and the raw body is returned in responseText either way.
            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
                var result = JsonConvert.DeserializeObject<BaseResponse>(responseData);
                responseText = responseData;
                return result.response.status == "200";
            }

            // A non-OK reply gives text such as "Response status: 500: <body>", with the numeric
            // code cast from the enum.
            responseText =  "Response status: " + (int)httpResponse.StatusCode+": " + responseData;
            return false;
        }

        public ConsentResponse queryPatientConsent(string patientId)
        {
            // ParseQueryString on an empty string yields an empty collection whose ToString
            // URL-encodes keys and values joined by &, so a patientId of "A B" appears as
            // patientId=A+B.
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString["enterpriseId"] =_enterpriseId;
            queryString["practiceId"] = _practiceId;
            queryString["patientId"] = patientId;

            string requestUrl =string.Format("{0}/cmi/v1/patient/consent?{1}", _baseUrl, queryString) ;
            var request = new HttpRequestMessage(HttpMethod.Get,requestUrl);
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                               string.Format("{0}:{1}", this._userName, this._password))));

            var httpResponse = httpClient.SendAsync(request).Result;
            var httpResponseContent = httpResponse.Content;
            // Returns the whole ConsentResponse with the envelope status included, so callers must
            // check response.status themselves; any non-OK HTTP status gives null and the body is
            // discarded.
            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<ConsentResponse>(httpResponseContent.ReadAsStringAsync().Result);
            }

            return null;
        }
        #endregion

        #region Care Plans
        /// <summary>
        /// query a care plan by its id, or by the patient when no id is given
        /// </summary>
        public CarePlan queryIndividualCarePlan(string carePlanId = "", string patientId = "")
        {
            // Only one identifier is sent. A non-empty carePlanId wins and goes under carePlanId;
            // otherwise patientId is sent, even when it is empty. For example, ("", "P7") adds
            // patientId=P7, and ("C1", "P7") adds only carePlanId=C1.
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString["enterpriseId"] = _enterpriseId;
            queryString["practiceId"] = _practiceId;
            queryString[string.IsNullOrEmpty(carePlanId) ? "patientId" :  "carePlanId"] = (string.IsNullOrEmpty(carePlanId) ?  patientId :  carePlanId);

            // GET /cmi/v1/patient/careplan; unlike queryMultipleCarePlans, this path includes
            // /patient.
            string requestUrl = string.Format("{0}/cmi/v1/patient/careplan?{1}", _baseUrl, queryString);
            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                               string.Format("{0}:{1}", this._userName, this._password))));

            var httpResponse = httpClient.SendAsync(request).Result;
            var httpResponseContent = httpResponse.Content;
            // Returns only the carePlan payload without reading the envelope status, and a non-OK
            // HTTP status gives null.
            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
                var data = JsonConvert.DeserializeObject<CarePlanResponse>(httpResponseContent.ReadAsStringAsync().Result);
                return data.carePlan;
            }          

            return null;
        }

        public List<CarePlan> queryMultipleCarePlans(string startDate = "", string endDate = "", string carePlanStatus = "", string providerId = "")
        {
            // Each filter is optional: empty or null values are left out of the query string
            // rather than sent blank, so a call with no arguments sends only enterpriseId and
            // practiceId.
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString["enterpriseId"] = _enterpriseId;
            queryString["practiceId"] = _practiceId;
            if (!string.IsNullOrEmpty(providerId)) queryString["providerId"] = providerId;
            if (!string.IsNullOrEmpty(carePlanStatus)) queryString["carePlanStatus"] = carePlanStatus;
            if (!string.IsNullOrEmpty(startDate)) queryString["startDate"] = startDate;
            if (!string.IsNullOrEmpty(endDate)) queryString["endDate"] = endDate;


            string requestUrl = string.Format("{0}/cmi/v1/careplan?{1}", _baseUrl, queryString);
            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                               string.Format("{0}:{1}", this._userName, this._password))));

            var httpResponse = httpClient.SendAsync(request).Result;
            var httpResponseContent = httpResponse.Content;

            // Null here means either a non-OK HTTP status or an envelope status other than "200",
            // and callers cannot tell the two apart.
            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
                var data = JsonConvert.DeserializeObject<CarePlansResponse>(httpResponseContent.ReadAsStringAsync().Result);
                if (data.response.status != "200")
                    return null;
                return data.carePlans;

            }
            return null;
        }

        public bool updateCarePlan(CarePlan carePlan, out string responseText, string providerId = "")
        {
            // Sends the whole CarePlan as one JSON form part named carePlan alongside the ids, and
            // adds providerId only when it is non-empty.
            var formData = new MultipartFormDataContent();
            formData.Add(new StringContent(this._enterpriseId), "enterpriseId");
            formData.Add(new StringContent(this._practiceId), "practiceId");
            formData.Add(new StringContent(JsonConvert.SerializeObject(carePlan)), "carePlan");
            if (!string.IsNullOrEmpty(providerId))
                formData.Add(new StringContent(providerId), "providerId");
            // PUT to /cmi/v1/careplan, whereas submitCarePlan posts to /cmi/v1/patient/careplan.
            var request = new HttpRequestMessage(HttpMethod.Put, this._baseUrl + "/cmi/v1/careplan")
            {
                Content = formData
            };
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                              string.Format("{0}:{1}", this._userName, this._password))));

            var httpResponse = httpClient.SendAsync(request).Result;
            var httpResponseContent = httpResponse.Content;

            var responseData = httpResponseContent.ReadAsStringAsync().Result;
            // The result rule matches sumbitPatientConsent: true needs HTTP 200 and an envelope
            // status of "200", and otherwise responseText starts with "Status code: ".
            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
               

                var result = JsonConvert.DeserializeObject<BaseResponse>(responseData);
                responseText = responseData;
                return result.response.status == "200";
            }

            responseText = "Status code: " + (int)httpResponse.StatusCode + ": "+ responseData;
            return false;
        }

        public bool submitCarePlan(CarePlan carePlan, out string responseText, string providerId = "")
        {
            // Unlike the other submits, the plan JSON is the entire body, sent with an
            // application/x-www-form-urlencoded content type, and the ids travel as request
            // headers rather than form parts.
            var request = new HttpRequestMessage(HttpMethod.Post, this._baseUrl + "/cmi/v1/patient/careplan")
            {
                Content = new StringContent(JsonConvert.SerializeObject(carePlan), Encoding.UTF8, "application/x-www-form-urlencoded")
            };
            // enterpriseId, practiceId and, when non-empty, providerId are sent as custom headers.
            request.Headers.Add("enterpriseId", this._enterpriseId);
            request.Headers.Add("practiceId", this._practiceId);
            if (!string.IsNullOrEmpty(providerId))
                request.Headers.Add("providerId", providerId);
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                              string.Format("{0}:{1}", this._userName, this._password))));

            var httpResponse = httpClient.SendAsync(request).Result;
            var httpResponseContent = httpResponse.Content;
             string responseData = httpResponseContent.ReadAsStringAsync().Result;

            // On HTTP 200 the result is the envelope's success flag rather than response.status,
            // so a reply with success false returns false even when its status is "200".
            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
                var data = JsonConvert.DeserializeObject<CarePlanResponse>(responseData);
                responseText = responseData;
                return data.success;
            }

            responseText = "Status code: " + (int)httpResponse.StatusCode + ": " + responseData;
            return false;
        }
        #endregion

        #region Report
        /// <summary>
        /// query the time spent on patients in a time period
        /// </summary>
        public List<TimeSpentPerPatient> queryTimeSpentOnPatients(string startDate = "", string endDate = "", string providerId = "")
        {
            // Uses the same optional-filter rule as queryMultipleCarePlans: empty filters are
            // omitted, while the two stored ids are always sent.
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString["enterpriseId"] = _enterpriseId;
            queryString["practiceId"] = _practiceId;
            if (!string.IsNullOrEmpty(providerId)) queryString["providerId"] = providerId;
            if (!string.IsNullOrEmpty(startDate)) queryString["startDate"] = startDate;
            if (!string.IsNullOrEmpty(endDate)) queryString["endDate"] = endDate;

            // GET /cmi/v1/report/timespent, the same path that submitTimeSpentOnPatients posts to.
            string requestUrl = string.Format("{0}/cmi/v1/report/timespent?{1}", _baseUrl, queryString);
            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                               string.Format("{0}:{1}", this._userName, this._password))));

            var httpResponse = httpClient.SendAsync(request).Result;
            var httpResponseContent = httpResponse.Content;
            
            // Returns timeSpent straight from the envelope without checking its status, and a
            // non-OK HTTP status gives null.
            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
               
                var data = JsonConvert.DeserializeObject<TimeSpentResponse>(httpResponseContent.ReadAsStringAsync().Result);
                return data.timeSpent;
            }
            return null;
        }
        /// <summary>
        /// submit time spent with patients
        /// </summary>
        /// <param name="timeSpent"></param>
        public bool submitTimeSpentOnPatients(List<TimeSpentPerPatient> timeSpent, out string responseText)
        {

            // The whole list is sent as one JSON form part named timeSpent; an empty list
            // serializes as "[]" and is still sent.
            var formData = new MultipartFormDataContent();
            formData.Add(new StringContent(this._enterpriseId), "enterpriseId");
            formData.Add(new StringContent(this._practiceId), "practiceId");
            formData.Add(new StringContent(JsonConvert.SerializeObject(timeSpent)), "timeSpent");

            var request = new HttpRequestMessage(HttpMethod.Post, this._baseUrl + "/cmi/v1/report/timespent")
            {
                Content = formData
            };
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                   string.Format("{0}:{1}", this._userName, this._password))));

            var httpResponse = httpClient.SendAsync(request).Result;
            var httpResponseContent = httpResponse.Content;
            string responseData= httpResponseContent.ReadAsStringAsync().Result;
            // The result rule matches updateCarePlan: true needs HTTP 200 and an envelope status
            // of "200".
            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
                var result = JsonConvert.DeserializeObject<BaseResponse>(responseData);
                responseText = responseData;
                return result.response.status == "200";
            }
            responseText = "Status code: " + (int)httpResponse.StatusCode + ": " + responseData;
            return false;
        }
        #endregion

        #region Clinical Notes and Reports
        /// <summary>
        /// query clinical notes
        /// </summary>
        public List<ClinicalNotesReport> queryClinicalNotes(string startDate = "", string endDate = "", bool sendALL = false, string priority = "", string providerId = "", string patientId = "")
        {
            // Text filters are omitted when empty, but sendALL is always sent, as the lowercase
            // string true or false.
            var queryString = HttpUtility.ParseQueryString(string.Empty);
            queryString["enterpriseId"] = _enterpriseId;
            queryString["practiceId"] = _practiceId;
            if (!string.IsNullOrEmpty(providerId)) queryString["providerId"] = providerId;
            if (!string.IsNullOrEmpty(patientId)) queryString["patientId"] = patientId;
            if (!string.IsNullOrEmpty(startDate)) queryString["startDate"] = startDate;
            if (!string.IsNullOrEmpty(endDate)) queryString["endDate"] = endDate;
            if (!string.IsNullOrEmpty(priority)) queryString["priority"] = priority;
             queryString["sendALL"] = sendALL ? "true" : "false";

            string requestUrl = string.Format("{0}/cmi/v1/report/clinicalnotes?{1}", _baseUrl, queryString);
            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                               string.Format("{0}:{1}", this._userName, this._password))));

            var httpResponse = httpClient.SendAsync(request).Result;
            var httpResponseContent = httpResponse.Content;

            if (httpResponse.StatusCode == HttpStatusCode.OK)
            {
                // Returns the report list without reading the envelope status, and a non-OK HTTP
                // status gives null.
                var data = JsonConvert.DeserializeObject<ClinicalNotesResponse>(httpResponseContent.ReadAsStringAsync().Result);
                return data.clinicalNotesReports;

            }
            return null;
        }

        public bool submitClinicalNotes(List<ClinicalNotesReport> clinicalNotesReports)
        {
            // Uses the same multipart shape as submitTimeSpentOnPatients, with the list under
            // clinicalNotesReports. There is no responseText, so callers get only true or false.
            var formData = new MultipartFormDataContent();
            formData.Add(new StringContent(this._enterpriseId), "enterpriseId");
            formData.Add(new StringContent(this._practiceId), "practiceId");
            formData.Add(new StringContent(JsonConvert.SerializeObject(clinicalNotesReports)), "clinicalNotesReports");

            var request = new HttpRequestMessage(HttpMethod.Post, this._baseUrl + "/cmi/v1/report/clinicalnotes")
            {
                Content = formData
            };
            request.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(
                   string.Format("{0}:{1}",  this._userName, this._password))));

            var httpResponse = httpClient.SendAsync(request).Result;
            var httpResponseContent = httpResponse.Content;
            string responseData = httpResponseContent.ReadAsStringAsync().Result;

            // && short-circuits, so the body is parsed only after an HTTP 200, and true
            // additionally needs an envelope status of "200".
            return httpResponse.StatusCode == HttpStatusCode.OK && JsonConvert.DeserializeObject<BaseResponse>(responseData).response.status == "200";
        }
        #endregion
    }
}
