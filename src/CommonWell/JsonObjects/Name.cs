namespace RestClients.CommonWell.JsonObjects
{
    /// <summary>
    /// A person's name: family and given parts, and what the name is used for.
    /// </summary>
    public class Name
    {
        public string use { get; set; }
        public string[] family { get; set; }
        public string[] given { get; set; }
    }
}
