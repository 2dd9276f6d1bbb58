/*
 * Wraps one Allergy so that each item of a CarePlan's allergies list serializes as {"allergy":
 * {...}}.
 */
using RestClients.Velrero.JsonObjects;

namespace RestClients.Velrero.JsonBodyObjects
{
    public class AllergyObj
    {
        public Allergy allergy { get; set; }
    }
}
