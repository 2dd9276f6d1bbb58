/*
 * A person's name split into parts, reused for note authors, sign-offs, participants, consent
 * givers and service persons.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Name
    {
        public string firstName { get; set; }
        public string prefix { get; set; }
        public string suffix { get; set; }
        public string middleName { get; set; }
        public string lastName { get; set; }
    }
}
