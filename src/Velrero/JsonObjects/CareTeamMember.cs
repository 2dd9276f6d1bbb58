/*
 * A care team member whose name, role and phone are text and whose dates are unparsed strings.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class CareTeamMember
    {
        public string name { get; set; }
        public string role { get; set; }
        public string phone { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
    }
}
