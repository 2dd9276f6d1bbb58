/*
 * Exercises VelreroRepository end to end against StandInServices. xUnit builds a new instance for
 * every test, so each test gets freshly started services on their own port and no stored data
 * carries over between tests. The constructor starts the services and points a repository at them
 * with matching credentials, and Dispose stops them. Small helpers build care plans, notes and
 * reports. Submit asserts success and parses the response text, so callers get the stored plan
 * with its assigned id. Tests cover round trips, filtering by dates, status, provider, patient and
 * priority, rejected credentials, unknown ids, and notes already sent.
 */
using Newtonsoft.Json;
using RestClients.Services;
using RestClients.Velrero;
using RestClients.Velrero.JsonBodyObjects;
using RestClients.Velrero.JsonObjects;
using RestClients.Velrero.JsonResponseObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RestClients.Tests
{
    public class VelreroRepositoryTests : IDisposable
    {
        private readonly StandInServices _services;
        private readonly string _baseUrl;
        private readonly VelreroRepository _repository;

        public VelreroRepositoryTests()
        {
            // Start fills _baseUrl through its out parameter, so the repository below can only be
            // built after the services are running.
            _services = StandIn.Start(out _baseUrl);
            // The credentials are the same constants the services were started with, so these
            // requests authenticate. WrongPassword_WritesFailWith401 builds its own repository to
            // break that.
            _repository = new VelreroRepository("E1", "P1", StandIn.Username, StandIn.Password, _baseUrl);
        }

        /// <summary>
        /// Stopping here after each test frees the port and drops the data that test submitted.
        /// </summary>
        public void Dispose()
        {
            _services.Stop();
        }

        /// <summary>
        /// Only patient, status and creation date are set. Dates are plain strings, and the tests
        /// mix date-only and date-time forms.
        /// </summary>
        private static CarePlan Plan(string patientId, string status, string created)
        {
            return new CarePlan { patientId = patientId, status = status, createdBy = new PersonDateTime { dateTime = created } };
        }

        /// <summary>
        /// The plan is read from the response rather than returned from the argument, so it carries
        /// the carePlanId the services assigned. That id is what later queries and updates need.
        /// </summary>
        private CarePlan Submit(CarePlan plan, string providerId = "PR1")
        {
            string responseText;
            Assert.True(_repository.submitCarePlan(plan, out responseText, providerId));
            return JsonConvert.DeserializeObject<CarePlanResponse>(responseText).carePlan;
        }

        private static ClinicalNotesReport Notes(string patientId, params ClinicalNote[] notes)
        {
            return new ClinicalNotesReport { providerId = "PR1", patientId = patientId, clinicalNotes = notes.ToList() };
        }

        private static ClinicalNote Note(string dateTime, string priority, string text)
        {
            return new ClinicalNote { dateTime = dateTime, priority = priority, note = text };
        }

        [Fact]
        public void Consent_WithFile_IsReadBack()
        {
            // The file content is an opaque string, and the test only checks that it comes back
            // unchanged.
            var consent = new SubmitPatientConsent
            {
                consent = new Consent { consentType = "CCM", consentValue = "Yes", consentBy = new ConsentBy { name = new Name { firstName = "Ann" }, dateTime = "2024-01-05" } },
                inputStream = new InputStream { consentFile = "JVBERi0=", name = "consent", type = "application/pdf", size = "5", fileName = "consent.pdf" }
            };
            string responseText;
            Assert.True(_repository.sumbitPatientConsent(consent, "PAT1", out responseText, new Provider { providerId = "PR1" }));

            var read = _repository.queryPatientConsent("PAT1");
            Assert.Equal("Yes", read.consent.consentValue);
            Assert.Equal("Ann", read.consent.consentBy.name.firstName);
            Assert.Equal("JVBERi0=", read.consentFile);
            // Size goes out as the string "5" and comes back as the number 5, so the round trip
            // converts the type.
            Assert.Equal(5, read.fileDetails.size);
            Assert.Equal("consent.pdf", read.fileDetails.fileName);
            // A patient with no consent on record gives null rather than an empty object.
            Assert.Null(_repository.queryPatientConsent("PAT2"));
        }

        [Fact]
        public void SubmittedCarePlan_IsFoundByIdAndByPatient()
        {
            var id = Submit(Plan("PAT1", "active", "2024-01-05")).carePlanId;

            var byId = _repository.queryIndividualCarePlan(id);
            Assert.Equal("PAT1", byId.patientId);
            Assert.Equal("PR1", byId.providerId);
            // The lookup by patientId alone, passed as a named argument, reaches the same plan as
            // the lookup by id.
            Assert.Equal(id, _repository.queryIndividualCarePlan(patientId: "PAT1").carePlanId);
        }

        [Fact]
        public void CarePlans_AreFilteredByStatusProviderAndDates()
        {
            Submit(Plan("PAT1", "active", "2024-01-05T09:00:00"));
            Submit(Plan("PAT2", "active", "2024-02-05"));
            Submit(Plan("PAT3", "draft", "2024-01-10"));
            Submit(Plan("PAT4", "active", "2024-01-10"), "PR2");

            // The filter is from 2024-01-05 to 2024-01-31T00:00:00Z, status active, provider PR1.
            // PAT1 passes even though its date carries a time. PAT2 falls in February, PAT3 is a
            // draft, and PAT4 belongs to PR2, so only PAT1 is left.
            var plans = _repository.queryMultipleCarePlans("2024-01-05", "2024-01-31T00:00:00Z", "active", "PR1");
            Assert.Equal(new[] { "PAT1" }, plans.Select(p => p.patientId));
        }

        [Fact]
        public void UpdatedCarePlan_IsSeenInNextQuery()
        {
            // Reusing the plan returned by Submit keeps its carePlanId, which lets the update find
            // the stored record.
            var plan = Submit(Plan("PAT1", "active", "2024-01-05"));
            plan.status = "completed";

            string responseText;
            Assert.True(_repository.updateCarePlan(plan, out responseText));
            Assert.Equal("completed", _repository.queryIndividualCarePlan(plan.carePlanId).status);
        }

        [Fact]
        public void TimeSpent_IsReadBackWithinDates()
        {
            var records = new List<TimeSpentPerPatient>
            {
                new TimeSpentPerPatient { providerId = "PR1", patientId = "PAT1", careEvents = new List<CareEvent>
                    { new CareEvent { startingDateTime = "2024-01-05T10:00:00", length = 20 }, new CareEvent { startingDateTime = "2024-02-01T10:00:00", length = 15 },
                      new CareEvent { startingDateTime = "2024-02-02", length = 5 } } },
                new TimeSpentPerPatient { providerId = "PR1", patientId = "PAT2", careEvents = new List<CareEvent> { new CareEvent { startingDateTime = "2024-03-01", length = 10 } } },
                new TimeSpentPerPatient { providerId = "PR2", patientId = "PAT3", careEvents = new List<CareEvent> { new CareEvent { startingDateTime = "2024-01-06", length = 5 } } }
            };
            string responseText;
            Assert.True(_repository.submitTimeSpentOnPatients(records, out responseText));

            // For PAT1, the events on 2024-01-05 and 2024-02-01T10:00:00 fall inside 2024-01-01 to
            // 2024-02-01, but the one on 2024-02-02 does not. So the end date counts times later
            // on that day. PAT2's March event and PR2's record drop out, leaving one record with
            // lengths 20 and 15.
            var read = Assert.Single(_repository.queryTimeSpentOnPatients("2024-01-01", "2024-02-01", "PR1"));
            Assert.Equal("PAT1", read.patientId);
            Assert.Equal(new[] { 20f, 15f }, read.careEvents.Select(e => e.length));
        }

        [Fact]
        public void ClinicalNotes_AreFilteredByPatientPriorityAndDates()
        {
            Assert.True(_repository.submitClinicalNotes(new List<ClinicalNotesReport>
            {
                Notes("PAT1", Note("2024-01-05", "high", "a"), Note("2024-01-06", "low", "b"), Note("2024-03-01", "high", "c")),
                Notes("PAT2", Note("2024-01-05", "high", "d"))
            }));

            // The third argument is the sendALL flag named in the last test. Only note a matches:
            // b has low priority, c falls in March, and d belongs to PAT2.
            var read = _repository.queryClinicalNotes("2024-01-01", "2024-01-31", true, "high", "PR1", "PAT1");
            Assert.Equal(new[] { "a" }, read.SelectMany(r => r.clinicalNotes).Select(n => n.note));
        }

        [Fact]
        public void WrongPassword_WritesFailWith401()
        {
            // This is the same user with a wrong password. Both calls must return false and put
            // the 401 status in responseText, and each method writes its own message prefix.
            var wrong = new VelreroRepository("E1", "P1", StandIn.Username, "wrong", _baseUrl);
            string responseText;

            Assert.False(wrong.sumbitPatientConsent(new SubmitPatientConsent { consent = new Consent() }, "PAT1", out responseText));
            Assert.StartsWith("Response status: 401: ", responseText);
            Assert.False(wrong.submitCarePlan(Plan("PAT1", "active", "2024-01-05"), out responseText));
            Assert.StartsWith("Status code: 401: ", responseText);
        }

        [Fact]
        public void UnknownCarePlan_IsNotFound()
        {
            // An unknown id gives null from the query, while the update returns false with a 404
            // prefix in responseText.
            Assert.Null(_repository.queryIndividualCarePlan("no-such-plan"));

            string responseText;
            Assert.False(_repository.updateCarePlan(new CarePlan { carePlanId = "no-such-plan" }, out responseText));
            Assert.StartsWith("Status code: 404: ", responseText);
        }

        [Fact]
        public void ClinicalNotes_AlreadySent_AreNotSentAgain()
        {
            Assert.True(_repository.submitClinicalNotes(new List<ClinicalNotesReport> { Notes("PAT1", Note("2024-01-05", "high", "a")) }));
            // The first query after a submit returns that report.
            Assert.Single(_repository.queryClinicalNotes());

            Assert.True(_repository.submitClinicalNotes(new List<ClinicalNotesReport> { Notes("PAT1", Note("2024-01-06", "high", "b")) }));
            // Without sendALL, a query returns only notes not yet returned, so after the second
            // submit just b comes back, and an immediate repeat is empty.
            Assert.Equal(new[] { "b" }, _repository.queryClinicalNotes().SelectMany(r => r.clinicalNotes).Select(n => n.note));
            Assert.Empty(_repository.queryClinicalNotes());
            // With sendALL set, both a and b are returned again, whatever earlier queries did.
            Assert.Equal(2, _repository.queryClinicalNotes(sendALL: true).SelectMany(r => r.clinicalNotes).Count());
        }
    }
}
