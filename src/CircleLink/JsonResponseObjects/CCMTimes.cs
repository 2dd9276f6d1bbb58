/*
 * One patient and provider pair, with the list of care events recorded for them.
 */
using System.Collections.Generic;

namespace RestClients.CircleLink.JsonResponseObjects
{
    public class CCMTimes
    {
        public string patientId { get; set; }
        public string providerId { get; set; }
        public List<CareEvent> careEvents { get; set; }
    }
}
