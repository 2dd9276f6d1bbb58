/*
 * A link's type string, with a reference to the other side of the link.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Link
    {
        public Reference other { get; set; }
        public string type { get; set; }
    }
}
