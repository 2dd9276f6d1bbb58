/*
 * Wraps one Intervention so that each list item serializes as {"intervention": {...}}.
 */
using RestClients.Velrero.JsonObjects;

namespace RestClients.Velrero.JsonBodyObjects
{
    public class InterventionObj
    {
        public Intervention intervention { get; set; }
    }
}
