/*
 * The notes for one provider and patient pair; submitClinicalNotes and queryClinicalNotes exchange
 * lists of these.
 */
using System.Collections.Generic;

namespace RestClients.Velrero.JsonObjects
{
    public class ClinicalNotesReport
    {
        public string providerId { get; set; }
        public string patientId { get; set; }
        public List<ClinicalNote> clinicalNotes { get; set; }
    }
}
