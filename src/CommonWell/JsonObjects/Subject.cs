/*
 * Holds one subject reference string.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Subject
    {
        public string reference { get; set; }
    }
}
