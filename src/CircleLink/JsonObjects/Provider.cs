namespace RestClients.CircleLink.JsonObjects
{
    /// <summary>
    /// Provider sent as JSON with an exported CCD.
    /// </summary>
    public class Provider
    {
        public string providerId { get; set; }
        public string lastName { get; set; }
        public string firstName { get; set; }
        public string phone { get; set; }
    }
}
