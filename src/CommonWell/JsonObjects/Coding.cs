namespace RestClients.CommonWell.JsonObjects
{
    /// <summary>
    /// A code within a coding system, plus its display text.
    /// </summary>
    public class Coding
    {
        public string code { get; set; }
        public string system { get; set; }
        public string display { get; set; }
    }
}
