/*
 * An identifier's key with its system, use, label, validity period and assigner string.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Identifier
    {
        public string use { get; set; }
        public string label { get; set; }
        public string key { get; set; }
        public string system { get; set; }
        public Period period { get; set; }
        public string assigner { get; set; }
    }
}
