/*
 * Wraps a remote REST service with blocking HTTP calls. Each public method first posts the stored
 * username and password to get an access token, then sends that token with the real request.
 * ExportCCD uploads a Base64-encoded document and a JSON provider as multipart form data. The
 * three query methods build a URL-encoded query string and deserialize a JSON array on success.
 * One HttpClient per instance serves all calls, and no token is kept between calls, so every
 * operation takes two round trips.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Web;
using RestClients.CircleLink.JsonObjects;
using RestClients.CircleLink.JsonResponseObjects;

namespace RestClients.CircleLink
{
    public class CircleLinkRepository
    {
        /// <summary>
        /// Prefixed directly to paths such as /api/v1.0/ccd, so a trailing slash here gives a
        /// double slash in every request URL.
        /// </summary>
        private string _baseUrl;
        private HttpClient httpClient;
        private string _username;
        private string _password;
        public CircleLinkRepository(string baseurl, string username, string password)
        {
            httpClient = new HttpClient();
            // Set once on the shared client, so the JSON Accept header goes out with the token
            // request and every later call.
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            _baseUrl = baseurl;
            _username = username;
            _password = password;
        }

        /// <summary>
        /// Turns the text into UTF-8 bytes and then into Base64; for example "hi" becomes bytes
        /// 0x68 0x69 and then "aGk=".
        /// </summary>
        private string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }
        /// <summary>
        /// Posts the credentials as multipart form fields and blocks on the reply. On 200 OK it
        /// returns the access_token read from the JSON body; any other status returns an empty
        /// string. Transport errors are not caught, so they surface from .Result as an
        /// AggregateException.
        /// </summary>
        private string getAccessToken()
        {
            var requestUrl = $"{_baseUrl}/api/v1.0/oauth/access_token";
            var request = new HttpRequestMessage(HttpMethod.Post, requestUrl);

            MultipartFormDataContent form = new MultipartFormDataContent();
            form.Add(new StringContent(_username), "username");
            form.Add(new StringContent(_password), "password");


            request.Content = form;
            HttpResponseMessage postresponse = httpClient.SendAsync(request).Result;
            HttpContent content = postresponse.Content;


            if (postresponse.StatusCode == HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<JsonObjects.TokenDto>(content.ReadAsStringAsync().Result).access_token;
            }
            return "";
        }

        public bool ExportCCD(string ccd, JsonObjects.Provider provider)
        {
            var access_token = getAccessToken();
            // No upload is tried without a token, and the caller only sees false, not the reason.
            if (access_token == "")
            {
                return false;
            }
            var requestUrl = $"{_baseUrl}/api/v1.0/ccd";
            var request = new HttpRequestMessage(HttpMethod.Post, requestUrl);

            MultipartFormDataContent form = new MultipartFormDataContent();
            form.Add(new StringContent(access_token), "access_token");
            // The document travels as Base64 text in the file field and the provider as a JSON
            // string, in the same multipart body as the token.
            form.Add(new StringContent(Base64Encode(ccd)), "file");
            form.Add(new StringContent(JsonConvert.SerializeObject(provider)), "provider");

            request.Content = form;

            HttpResponseMessage postresponse = httpClient.SendAsync(request).Result;

            // Only 201 Created counts as success; a 200 or any other status returns false.
            return (postresponse.StatusCode == HttpStatusCode.Created);
        }

        public List<CCMTimes> queryTimeSpent(string start_date = "", string end_date = "", bool send_all = false)
        {
            // ParseQueryString on an empty string gives a collection whose ToString URL-encodes
            // names and values in insertion order. For example, token abc with send_all false
            // gives access_token=abc&send_all=false.
            var query_parameters = HttpUtility.ParseQueryString(String.Empty);
            // If the token request fails, this value is an empty string and the query is still
            // sent.
            query_parameters["access_token"] = getAccessToken();
            // Written as lowercase literals, whereas bool.ToString would give True or False.
            query_parameters["send_all"] = send_all?"true":"false";
            // A null or empty date leaves the parameter out entirely instead of sending it blank.
            if (!string.IsNullOrEmpty(start_date))
            {
                query_parameters["start_date"] = start_date;
            }
            if (!string.IsNullOrEmpty(end_date))
            {
                query_parameters["end_date"] = end_date;
            }

            var requestUrl = $"{_baseUrl}/api/v1.0/ccm-times?{query_parameters.ToString()}";
            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);

            HttpResponseMessage getresponse = httpClient.SendAsync(request).Result;
            HttpContent content = getresponse.Content;

            if (getresponse.StatusCode == HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<List<CCMTimes>>(content.ReadAsStringAsync().Result);
            }
            // Any non-OK status returns null, so callers must check for null; an empty JSON array
            // returns an empty list instead.
            return null;
        }

        /// <summary>
        /// Handles the token, query string and status the same way as queryTimeSpent, but against
        /// the reports path, and returns file records.
        /// </summary>
        public List<FileResponse> queryCarePlans(string start_date = "", string end_date = "", bool send_all = false)
        {

            var query_parameters = HttpUtility.ParseQueryString(String.Empty);
            query_parameters["access_token"] = getAccessToken();
            query_parameters["send_all"] = send_all ? "true" : "false";
            if (!string.IsNullOrEmpty(start_date))
            {
                query_parameters["start_date"] = start_date;
            }
            if (!string.IsNullOrEmpty(end_date))
            {
                query_parameters["end_date"] = end_date;
            }

            var requestUrl = $"{_baseUrl}/api/v1.0/reports?{query_parameters.ToString()}";
            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);

            HttpResponseMessage getresponse = httpClient.SendAsync(request).Result;
            HttpContent content = getresponse.Content;

            if (getresponse.StatusCode == HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<List<FileResponse>>(content.ReadAsStringAsync().Result);
            }
            return null;
        }

        public List<FileResponse> queryClinicalNotes(string start_date = "", string end_date = "", bool send_all = false)
        { 
            var query_parameters = HttpUtility.ParseQueryString(String.Empty);
            query_parameters["access_token"] = getAccessToken();
            query_parameters["send_all"] = send_all ? "true" : "false";
            if (!string.IsNullOrEmpty(start_date))
            {
                query_parameters["start_date"] = start_date;
            }
            if (!string.IsNullOrEmpty(end_date))
            {
                query_parameters["end_date"] = end_date;
            }

            var requestUrl = $"{_baseUrl}/api/v1.0/notes?{query_parameters.ToString()}";
            var request = new HttpRequestMessage(HttpMethod.Get, requestUrl);

            HttpResponseMessage getresponse = httpClient.SendAsync(request).Result;
            HttpContent content = getresponse.Content;

            if (getresponse.StatusCode == HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<List<FileResponse>>(content.ReadAsStringAsync().Result);
            }
            return null;
          
        }
    }
}
