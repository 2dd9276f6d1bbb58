/*
 * Runs the library end to end against one base URL with one set of credentials. It submits a care
 * plan for a fixed patient and reads it back by patient id, then submits one clinical note and
 * prints the notes read back. Last, it exports the CCD file named by the fourth argument together
 * with a provider. Each failed step ends the run through Fail, which prints a message and gives
 * exit code 1; reaching the end gives 0.
 */
using RestClients.CircleLink;
using RestClients.Velrero;
using RestClients.Velrero.JsonObjects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RestClients.Example
{
    /// <summary>
    /// Submits a care plan and a clinical note to the care-management service and reads them back,
    /// then exports a CCD to the chronic-care service.
    /// Usage: Example.exe BASE_URL USERNAME PASSWORD CCD_FILE
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            // Fewer than three arguments throw here, but the fourth is first read only at the CCD
            // export, after the care-management calls have already run.
            string baseUrl = args[0], username = args[1], password = args[2];
            // Dates are sent as UTC calendar days, for example 2024-01-05.
            var today = DateTime.UtcNow.ToString("yyyy-MM-dd");
            var velrero = new VelreroRepository("E1", "P1", username, password, baseUrl);

            string responseText;
            var plan = new CarePlan { patientId = "PAT1", status = "active", createdBy = new PersonDateTime { dateTime = today } };
            // When the care plan is refused, Fail prints the reply text that the repository hands
            // back through its out parameter.
            if (!velrero.submitCarePlan(plan, out responseText, "PR1"))
                return Fail(responseText);
            var read = velrero.queryIndividualCarePlan(patientId: "PAT1");
            if (read == null)
                return Fail("queryIndividualCarePlan found no care plan");
            Console.WriteLine("Care plan " + read.carePlanId + ": " + read.status);

            var notes = new ClinicalNotesReport
            {
                providerId = "PR1",
                patientId = "PAT1",
                clinicalNotes = new List<ClinicalNote> { new ClinicalNote { dateTime = today, priority = "normal", note = "Went through the care plan with the patient." } }
            };
            if (!velrero.submitClinicalNotes(new List<ClinicalNotesReport> { notes }))
                return Fail("submitClinicalNotes failed");
            foreach (var note in velrero.queryClinicalNotes(patientId: "PAT1").SelectMany(r => r.clinicalNotes))
                Console.WriteLine("Note " + note.dateTime + " (" + note.priority + "): " + note.note);

            var circleLink = new CircleLinkRepository(baseUrl, username, password);
            var provider = new CircleLink.JsonObjects.Provider { providerId = "PR1", firstName = "Ann", lastName = "Lee" };
            if (!circleLink.ExportCCD(File.ReadAllText(args[3]), provider))
                return Fail("CCD export failed");
            Console.WriteLine("CCD export: done");
            return 0;
        }

        private static int Fail(string responseText)
        {
            Console.WriteLine(responseText);
            return 1;
        }
    }
}
