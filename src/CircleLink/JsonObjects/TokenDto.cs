namespace RestClients.CircleLink.JsonObjects
{
    /// <summary>
    /// Reply of the access token request.
    /// </summary>
    public class TokenDto
    {
        public string access_token { get; set; }
    }
}
