/*
 * Wraps one CareTeamMember so that each list item serializes as {"careTeamMember": {...}}.
 */
using RestClients.Velrero.JsonObjects;

namespace RestClients.Velrero.JsonBodyObjects
{
    public class CareTeamMemberObj
    {
        public CareTeamMember careTeamMember { get; set; }
    }
}
