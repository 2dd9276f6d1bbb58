namespace RestClients.CommonWell.JsonObjects
{
    /// <summary>
    /// A phone number, e-mail or other contact point, with its system and use.
    /// </summary>
    public class Telecom
    {
        public string use { get; set; }
        public string system { get; set; }
        public string value { get; set; }
    }
}
