// Stand-in for the two outside HTTP services that the library calls, which can't be had here:
// the care-management service (VelreroRepository, paths under /cmi/v1) and the chronic-care
// service (CircleLinkRepository, paths under /api/v1.0), served together on one loopback prefix.
// It keeps what it is sent in memory and answers from it. The chronic-care service's own records
// (care times, care plan reports and notes, which its staff write) come from the data file given
// at the start, {"ccmTimes":[...],"reports":[...],"notes":[...]}, or are added to its lists.
//
// Start: mono Services.exe --username USER --password PASSWORD [--data FILE] [--prefix http://127.0.0.1:5080/]
using Newtonsoft.Json;
using RestClients.CircleLink.JsonObjects;
using RestClients.CircleLink.JsonResponseObjects;
using RestClients.Velrero.JsonObjects;
using RestClients.Velrero.JsonResponseObjects;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;

namespace RestClients.Services
{
    public class StandInServices
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _username;
        private readonly string _password;
        private readonly Dictionary<string, ConsentResponse> _consents = new Dictionary<string, ConsentResponse>();
        private readonly List<CarePlan> _carePlans = new List<CarePlan>();
        private readonly List<TimeSpentPerPatient> _timeSpent = new List<TimeSpentPerPatient>();
        private readonly List<ClinicalNotesReport> _clinicalNotes = new List<ClinicalNotesReport>();
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly HashSet<object> _sent = new HashSet<object>();

        public List<CCMTimes> ccmTimes { get; } = new List<CCMTimes>();
        public List<FileResponse> reports { get; } = new List<FileResponse>();
        public List<FileResponse> notes { get; } = new List<FileResponse>();
        public List<ExportCCDDto> ccds { get; } = new List<ExportCCDDto>();

        public StandInServices(string prefix, string username, string password)
        {
            _listener.Prefixes.Add(prefix);
            _username = username;
            _password = password;
        }

        public static void Main(string[] args)
        {
            var options = new Dictionary<string, string> { { "--prefix", "http://127.0.0.1:5080/" } };
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                options[args[i]] = args[i + 1];
            }
            var services = new StandInServices(options["--prefix"], options["--username"], options["--password"]);
            if (options.ContainsKey("--data"))
            {
                JsonConvert.PopulateObject(File.ReadAllText(options["--data"]), services);
            }
            services.Start();
            Console.WriteLine("Listening on " + options["--prefix"]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Answers requests one at a time on a background thread until Stop.
        /// </summary>
        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = _listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    try
                    {
                        Handle(context);
                    }
                    catch (Exception e)
                    {
                        Send(context, 500, e.Message);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var form = new NameValueCollection();
            var body = "";
            if (request.ContentType != null && request.ContentType.StartsWith("multipart/"))
            {
                var content = new StreamContent(request.InputStream);
                content.Headers.ContentType = MediaTypeHeaderValue.Parse(request.ContentType);
                foreach (var part in content.ReadAsMultipartAsync().Result.Contents)
                {
                    form[part.Headers.ContentDisposition.Name.Trim('"')] = part.ReadAsStringAsync().Result;
                }
            }
            else
            {
                body = new StreamReader(request.InputStream).ReadToEnd();
            }

            var path = request.Url.AbsolutePath.TrimEnd('/');
            if (path.StartsWith("/cmi/v1/"))
            {
                CareManagement(context, request.HttpMethod + " " + path.Substring(7), request.QueryString, form, body);
            }
            else if (path.StartsWith("/api/v1.0/"))
            {
                ChronicCare(context, request.HttpMethod + " " + path.Substring(9), request.QueryString, form);
            }
            else
            {
                Send(context, 404, null);
            }
        }

        private void CareManagement(HttpListenerContext context, string route, NameValueCollection query, NameValueCollection form, string body)
        {
            var credentials = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(_username + ":" + _password));
            if (context.Request.Headers["Authorization"] != credentials)
            {
                Answer(context, new BaseResponse(), 401);
                return;
            }

            string startDate = query["startDate"], endDate = query["endDate"];
            switch (route)
            {
                case "PUT /patient/consent":
                    var stream = form["inputStream"] == null ? null : JsonConvert.DeserializeObject<InputStream>(form["inputStream"]);
                    _consents[form["patientId"]] = new ConsentResponse
                    {
                        consent = JsonConvert.DeserializeObject<Consent>(form["consent"]),
                        consentFile = stream?.consentFile,
                        fileDetails = stream == null ? null : new FileDetails
                        {
                            name = stream.name,
                            type = stream.type,
                            size = Convert.ToInt32(stream.size),
                            fileName = stream.fileName,
                            readDate = stream.readDate,
                            modificationDate = stream.modificationDate,
                            creationDate = stream.creationDate
                        }
                    };
                    Answer(context, new BaseResponse());
                    break;
                case "GET /patient/consent":
                    ConsentResponse consent;
                    if (_consents.TryGetValue(query["patientId"] ?? "", out consent))
                        Answer(context, consent);
                    else
                        Answer(context, new BaseResponse(), 404);
                    break;
                case "POST /patient/careplan":
                    var submitted = JsonConvert.DeserializeObject<CarePlan>(body);
                    submitted.carePlanId = submitted.carePlanId ?? Guid.NewGuid().ToString("N");
                    submitted.providerId = submitted.providerId ?? context.Request.Headers["providerId"];
                    _carePlans.Add(submitted);
                    Answer(context, new CarePlanResponse { carePlan = submitted });
                    break;
                case "GET /patient/careplan":
                    var found = _carePlans.LastOrDefault(p => query["carePlanId"] != null ? p.carePlanId == query["carePlanId"] : p.patientId == query["patientId"]);
                    if (found == null)
                        Answer(context, new BaseResponse(), 404);
                    else
                        Answer(context, new CarePlanResponse { carePlan = found });
                    break;
                case "GET /careplan":
                    Answer(context, new CarePlansResponse
                    {
                        carePlans = _carePlans.Where(p => Matches(p.status, query["carePlanStatus"]) && Matches(p.providerId, query["providerId"])
                            && InDates(p.createdBy?.dateTime, startDate, endDate)).ToList()
                    });
                    break;
                case "PUT /careplan":
                    var update = JsonConvert.DeserializeObject<CarePlan>(form["carePlan"]);
                    var index = _carePlans.FindIndex(p => p.carePlanId == update.carePlanId);
                    if (index < 0)
                    {
                        Answer(context, new BaseResponse(), 404);
                        break;
                    }
                    update.providerId = update.providerId ?? form["providerId"];
                    _carePlans[index] = update;
                    Answer(context, new CarePlanResponse { carePlan = update });
                    break;
                case "POST /report/timespent":
                    _timeSpent.AddRange(JsonConvert.DeserializeObject<List<TimeSpentPerPatient>>(form["timeSpent"]));
                    Answer(context, new BaseResponse());
                    break;
                case "GET /report/timespent":
                    Answer(context, new TimeSpentResponse
                    {
                        timeSpent = _timeSpent.Where(t => Matches(t.providerId, query["providerId"]))
                            .Select(t => new TimeSpentPerPatient
                            {
                                enterpriseId = t.enterpriseId,
                                practiceId = t.practiceId,
                                providerId = t.providerId,
                                patientId = t.patientId,
                                careEvents = t.careEvents.Where(e => InDates(e.startingDateTime, startDate, endDate)).ToList()
                            })
                            .Where(t => t.careEvents.Count > 0).ToList()
                    });
                    break;
                case "POST /report/clinicalnotes":
                    _clinicalNotes.AddRange(JsonConvert.DeserializeObject<List<ClinicalNotesReport>>(form["clinicalNotesReports"]));
                    Answer(context, new BaseResponse());
                    break;
                case "GET /report/clinicalnotes":
                    var sendAll = query["sendALL"] == "true";
                    var reports = _clinicalNotes.Where(r => Matches(r.providerId, query["providerId"]) && Matches(r.patientId, query["patientId"]))
                        .Select(r => new ClinicalNotesReport
                        {
                            providerId = r.providerId,
                            patientId = r.patientId,
                            clinicalNotes = r.clinicalNotes.Where(n => Matches(n.priority, query["priority"])
                                && InDates(n.dateTime, startDate, endDate) && (sendAll || !_sent.Contains(n))).ToList()
                        })
                        .Where(r => r.clinicalNotes.Count > 0).ToList();
                    _sent.UnionWith(reports.SelectMany(r => r.clinicalNotes));
                    Answer(context, new ClinicalNotesResponse { clinicalNotesReports = reports });
                    break;
                default:
                    Answer(context, new BaseResponse(), 404);
                    break;
            }
        }

        private void ChronicCare(HttpListenerContext context, string route, NameValueCollection query, NameValueCollection form)
        {
            if (route == "POST /oauth/access_token")
            {
                if (form["username"] != _username || form["password"] != _password)
                {
                    Send(context, 401, null);
                    return;
                }
                var token = Guid.NewGuid().ToString("N");
                _tokens.Add(token);
                Send(context, 200, new TokenDto { access_token = token });
                return;
            }
            if (!_tokens.Contains(form["access_token"] ?? query["access_token"] ?? ""))
            {
                Send(context, 401, null);
                return;
            }

            var sendAll = query["send_all"] == "true";
            string startDate = query["start_date"], endDate = query["end_date"];
            switch (route)
            {
                case "POST /ccd":
                    string ccd;
                    try
                    {
                        ccd = form["file"].Base64Decode();
                    }
                    catch (FormatException)
                    {
                        Send(context, 400, null);
                        return;
                    }
                    ccds.Add(new ExportCCDDto { access_token = form["access_token"], file = ccd, provider = JsonConvert.DeserializeObject<RestClients.CircleLink.JsonObjects.Provider>(form["provider"]) });
                    Send(context, 201, null);
                    break;
                case "GET /ccm-times":
                    var times = ccmTimes.Select(t => new CCMTimes
                    {
                        patientId = t.patientId,
                        providerId = t.providerId,
                        careEvents = t.careEvents.Where(e => InDates(e.startingDateTime, startDate, endDate) && (sendAll || !_sent.Contains(e))).ToList()
                    }).Where(t => t.careEvents.Count > 0).ToList();
                    _sent.UnionWith(times.SelectMany(t => t.careEvents));
                    Send(context, 200, times);
                    break;
                case "GET /reports":
                    Send(context, 200, Files(reports, startDate, endDate, sendAll));
                    break;
                case "GET /notes":
                    Send(context, 200, Files(notes, startDate, endDate, sendAll));
                    break;
                default:
                    Send(context, 404, null);
                    break;
            }
        }

        /// <summary>
        /// The records created within the dates and, unless sendAll, not returned before; those
        /// returned now count as sent.
        /// </summary>
        private List<FileResponse> Files(List<FileResponse> files, string startDate, string endDate, bool sendAll)
        {
            var found = files.Where(f => InDates(f.created_at, startDate, endDate) && (sendAll || !_sent.Contains(f))).ToList();
            _sent.UnionWith(found);
            return found;
        }

        private static bool Matches(string value, string filter)
        {
            return string.IsNullOrEmpty(filter) || value == filter;
        }

        /// <summary>
        /// Compares by the date as written, so "2024-01-05" and "2024-01-05T23:00:00-05:00" are the
        /// same day; both bounds are inclusive and optional.
        /// </summary>
        private static bool InDates(string value, string startDate, string endDate)
        {
            if (string.IsNullOrEmpty(startDate) && string.IsNullOrEmpty(endDate))
                return true;
            if (string.IsNullOrEmpty(value))
                return false;
            var day = DateTimeOffset.Parse(value, CultureInfo.InvariantCulture).Date;
            return (string.IsNullOrEmpty(startDate) || day >= DateTimeOffset.Parse(startDate, CultureInfo.InvariantCulture).Date)
                && (string.IsNullOrEmpty(endDate) || day <= DateTimeOffset.Parse(endDate, CultureInfo.InvariantCulture).Date);
        }

        /// <summary>
        /// Fills the care-management reply's response block from the HTTP status, and sends it.
        /// </summary>
        private static void Answer(HttpListenerContext context, BaseResponse reply, int status = 200)
        {
            reply.response = new Response { status = status.ToString(), message = ((HttpStatusCode)status).ToString() };
            reply.success = status == 200;
            Send(context, status, reply);
        }

        private static void Send(HttpListenerContext context, int status, object body)
        {
            var bytes = Encoding.UTF8.GetBytes(body == null ? "" : JsonConvert.SerializeObject(body));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
