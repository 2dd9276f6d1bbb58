/*
 * Holds one string under the JSON key reference.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Reference
    {
        public string reference { get; set; }
    }
}
