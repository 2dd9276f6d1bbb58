/*
 * Records who gave a consent and when, in the same shape as PersonDateTime.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class ConsentBy
    {
        public Name name { get; set; }
        public string dateTime { get; set; }
    }
}
