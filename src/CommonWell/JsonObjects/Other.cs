/*
 * Wraps a Reference under the JSON key other.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Other
    {
        public Reference other { get; set; }
    }
}
