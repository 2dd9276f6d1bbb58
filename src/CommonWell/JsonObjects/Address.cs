namespace RestClients.CommonWell.JsonObjects
{
    /// <summary>
    /// A postal address with its use.
    /// </summary>
    public class Address
    {
        public string use { get; set; }
        public string[] line { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string country { get; set; }
    }
}
