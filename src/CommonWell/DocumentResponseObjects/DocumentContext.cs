/*
 * Document context with event codings, a period and facility type codings; @event binds the JSON
 * key event despite the C# keyword.
 */
using RestClients.CommonWell.JsonObjects;
using System.Collections.Generic;

namespace RestClients.CommonWell.DocumentResponseObjects
{
    public class DocumentContext
    {
        public List<Coding> @event { get; set; }
        public Period period { get; set; }
        public FacilityType facilityType { get; set; }
    }
}
