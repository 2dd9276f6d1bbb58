/*
 * Wraps a single Link under the JSON key link.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class LinkMerge
    {
        public Link link { get; set; }
    }
}
