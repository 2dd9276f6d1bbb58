/*
 * An appointment carried in a CarePlan's appointments list. Each participant has a Name and a
 * date-time string, and the times, type, status and reoccurrence stay as free text that nothing
 * here parses.
 */
using System.Collections.Generic;

namespace RestClients.Velrero.JsonObjects
{
    public class Appointment
    {
        public string subject { get; set; }
        public List<PersonDateTime> participants { get; set; }
        public string startDateTime { get; set; }
        public string endDateTime { get; set; }
        public string type { get; set; }
        public string status { get; set; }
        public string reoccurrence { get; set; }
        public string comment { get; set; }
    }
}
