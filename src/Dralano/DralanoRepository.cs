/*
 * Creates one HttpClient per instance with a JSON Accept header, an ApiKey header, an Auth-Token
 * header and a base address, so every request sent through it carries all of them.
 */
using cyviRix.Framework.Context;
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace RestClients.Dralano
{
	public class DralanoRepository 
	{
		private const string API_KEY = "YOUR_API_KEY";
		private const string SERVER_API_VERSION = "v1";
		private HttpClient _httpClient;

		/// <summary>
		/// Uses the context's MobileUrl and MobileToken; new Uri throws if MobileUrl is null or
		/// malformed.
		/// </summary>
		public DralanoRepository(ClientRuntimeContext crt) : this(new Uri(crt.MobileUrl), API_KEY, crt.MobileToken)
		{
		}

		public DralanoRepository(Uri baseUri, string apiKey, string jwt)
		{
			//construct the HTTPClient as per documentation, https://msdn.microsoft.com/en-us/library/system.net.http.httpclient%28v=vs.118%29.aspx
			//one per application...not per call.

			_httpClient = new HttpClient();
			_httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
			_httpClient.DefaultRequestHeaders.Add("ApiKey", apiKey);
			_httpClient.DefaultRequestHeaders.Add("Auth-Token", jwt); //token typically created in clientContext.
			_httpClient.BaseAddress = baseUri;
		}
	}

}
