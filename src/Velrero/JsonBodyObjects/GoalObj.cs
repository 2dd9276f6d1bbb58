/*
 * Wraps one Goal so that each list item serializes as {"goal": {...}}.
 */
using RestClients.Velrero.JsonObjects;

namespace RestClients.Velrero.JsonBodyObjects
{
    public class GoalObj
    {
        public Goal goal { get; set; }
    }
}
