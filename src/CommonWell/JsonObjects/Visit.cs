/*
 * A visit with links, a subject patient, a period, location, reason and participant; @class binds
 * the JSON key class despite the C# keyword.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Visit
    {
        public Links _links { get; set; }
        public Patient subject { get; set; }
        public string @class { get; set; }
        public Period date { get; set; }
        public string location { get; set; }
        public string reason { get; set; }
        public Practitioner participant { get; set; }
    }
}
