/*
 * How often a medication is taken, given as period and unit strings.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Frequency
    {
        public  string period { get; set; }
        public string unit { get; set; }
    }
}
