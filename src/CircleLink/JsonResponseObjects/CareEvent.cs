/*
 * One care event: who performed it, when it started, and a numeric length whose unit comes
 * separately as text.
 */
namespace RestClients.CircleLink.JsonResponseObjects
{
    public class CareEvent
    {
        public string servicePerson { get; set; }
        public string startingDateTime { get; set; }
        public double length { get; set; }
        public string lengthUnit { get; set; }
        public string commentstring { get; set; }
        public string alertProvider { get; set; }
    }
}
