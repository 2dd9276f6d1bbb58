/*
 * Wraps a single href string, the type used for every slot in Links.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Href
    {
        public string href { get; set; }
    }
}
