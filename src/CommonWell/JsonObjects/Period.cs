/*
 * Start and end of a time span, both kept as unparsed strings.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Period
    {
        public string start { get; set; }
        public string end { get; set; }
    }
}
