/*
 * Wraps one CarePlan so that it serializes as {"carePlan": {...}}.
 */
using RestClients.Velrero.JsonObjects;

namespace RestClients.Velrero.JsonBodyObjects
{
    public class CarePlanObj
    {
        public CarePlan carePlan { get; set; }
    }
}
