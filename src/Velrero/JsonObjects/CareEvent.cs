/*
 * One service event in a time-spent report; length is a float, and the start time and service type
 * are text.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class CareEvent
    {
        public Name servicePerson { get; set; }
        public string startingDateTime { get; set; }
        public string serviceType { get; set; }
        public float length { get; set; }
        public string comment { get; set; }
    }
}
