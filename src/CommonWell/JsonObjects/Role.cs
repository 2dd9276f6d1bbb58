/*
 * A role given only as a text string.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Role
    {
        public string text { get; set; }
    }
}
