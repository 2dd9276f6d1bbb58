namespace RestClients.CommonWell.JsonObjects
{
    /// <summary>
    /// Content of a picture: its MIME type and the data.
    /// </summary>
    public class Attachment
    {
        public string contentType { get; set; }
        public string data { get; set; }
    }
}
