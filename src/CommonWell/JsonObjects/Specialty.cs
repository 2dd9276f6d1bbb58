/*
 * A specialty given only as a text string.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Specialty
    {
        public string text { get; set; }
    }
}
