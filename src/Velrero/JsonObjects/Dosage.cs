/*
 * A medication dose; quantity is a string, so no number is checked here.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Dosage
    {
        public string quantity { get; set; }
        public string units { get; set; }
    }
}
