/*
 * An organization reference: its type, reference string and display text.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Organization
    {
        public string type { get; set; }
        public string reference { get; set; }
        public string display { get; set; }
    }
}
