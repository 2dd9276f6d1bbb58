/*
 * Wraps one Medication so that each list item serializes as {"medication": {...}}.
 */
using RestClients.Velrero.JsonObjects;

namespace RestClients.Velrero.JsonBodyObjects
{
    public class MedicationObj
    {
        public Medication medication { get; set; }
    }
}
