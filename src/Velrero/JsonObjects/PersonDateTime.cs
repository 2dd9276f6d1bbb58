/*
 * A Name paired with a date-time string, used for care-plan sign-offs and appointment
 * participants.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class PersonDateTime
    {
        public Name name { get; set; }
        public string dateTime { get; set; }
    }
}
