/*
 * Wraps one Diagnosis so that each list item serializes as {"diagnosis": {...}}.
 */
using RestClients.Velrero.JsonObjects;

namespace RestClients.Velrero.JsonBodyObjects
{
    public class DiagnosisObj
    {
        public Diagnosis diagnosis { get; set; }
    }
}
