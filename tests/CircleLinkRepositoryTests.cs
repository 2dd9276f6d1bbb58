using RestClients.CircleLink;
using RestClients.CircleLink.JsonObjects;
using RestClients.CircleLink.JsonResponseObjects;
using RestClients.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace RestClients.Tests
{
    public class CircleLinkRepositoryTests : IDisposable
    {
        private readonly StandInServices _services;
        private readonly string _baseUrl;
        private readonly CircleLinkRepository _repository;

        public CircleLinkRepositoryTests()
        {
            _services = StandIn.Start(out _baseUrl);
            _repository = new CircleLinkRepository(_baseUrl, StandIn.Username, StandIn.Password);
        }

        public void Dispose()
        {
            _services.Stop();
        }

        /// <summary>
        /// Builds a report or note record in which only the patient id and creation date vary
        /// between tests.
        /// </summary>
        private static FileResponse File(string patientId, string createdAt)
        {
            return new FileResponse { patientId = patientId, providerId = "PR1", file = "JVBERi0=", fileType = "pdf", created_at = createdAt };
        }

        [Fact]
        public void ExportCCD_SendsDocumentAndProvider()
        {
            Assert.True(_repository.ExportCCD("<ClinicalDocument>é</ClinicalDocument>", new Provider { providerId = "PR1", lastName = "Lee" }));

            var kept = Assert.Single(_services.ccds);
            Assert.Equal("<ClinicalDocument>é</ClinicalDocument>", kept.file);
            Assert.Equal("PR1", kept.provider.providerId);
            Assert.Equal("Lee", kept.provider.lastName);
        }

        [Fact]
        public void QueryTimeSpent_GivesCareEventsWithinDates()
        {
            _services.ccmTimes.Add(new CCMTimes { patientId = "PAT1", providerId = "PR1", careEvents = new List<CareEvent>
                { new CareEvent { startingDateTime = "2024-01-05T10:00:00", length = 20 }, new CareEvent { startingDateTime = "2024-02-05", length = 15 } } });
            _services.ccmTimes.Add(new CCMTimes { patientId = "PAT2", providerId = "PR1", careEvents = new List<CareEvent>
                { new CareEvent { startingDateTime = "2023-12-31", length = 10 } } });

            // With January as the range, PAT1 keeps only its 5 January event, and PAT2, whose only
            // event is on 31 December, is dropped for having none left.
            var read = Assert.Single(_repository.queryTimeSpent("2024-01-01", "2024-01-31", true));
            Assert.Equal("PAT1", read.patientId);
            Assert.Equal(new[] { 20.0 }, read.careEvents.Select(e => e.length));
        }

        [Fact]
        public void QueryCarePlans_GivesReportsWithinDates()
        {
            // Created at 23:00 on 31 January still counts, because the range is compared by day
            // with an inclusive end.
            _services.reports.Add(File("PAT1", "2024-01-31T23:00:00"));
            _services.reports.Add(File("PAT2", "2024-02-01"));

            Assert.Equal(new[] { "PAT1" }, _repository.queryCarePlans("2024-01-01", "2024-01-31", true).Select(r => r.patientId));
        }

        [Fact]
        public void QueryClinicalNotes_GivesNotesWithinDates()
        {
            _services.notes.Add(File("PAT1", "2024-01-01"));
            _services.notes.Add(File("PAT2", "2023-12-31"));

            Assert.Equal(new[] { "PAT1" }, _repository.queryClinicalNotes("2024-01-01", "2024-01-31", true).Select(r => r.patientId));
        }

        [Fact]
        public void WrongPassword_FailsEveryCall()
        {
            var wrong = new CircleLinkRepository(_baseUrl, StandIn.Username, "wrong");

            Assert.False(wrong.ExportCCD("<ClinicalDocument/>", new Provider()));
            Assert.Null(wrong.queryCarePlans());
            Assert.Empty(_services.ccds);
        }

        [Fact]
        public void Records_AlreadySent_AreNotSentAgain()
        {
            _services.reports.Add(File("PAT1", "2024-01-05"));
            Assert.Single(_repository.queryCarePlans());
            _services.reports.Add(File("PAT2", "2024-01-06"));

            // The first read marked PAT1 as sent, so only the new record comes back, then nothing;
            // send_all returns both regardless.
            Assert.Equal(new[] { "PAT2" }, _repository.queryCarePlans().Select(r => r.patientId));
            Assert.Empty(_repository.queryCarePlans());
            Assert.Equal(2, _repository.queryCarePlans(send_all: true).Count);
        }
    }
}
