namespace cyviRix.Framework.Context
{
    /// <summary>
    /// Runtime settings of the client: the mobile server's URL and the token sent to it.
    /// </summary>
    public class ClientRuntimeContext
    {
        public string MobileUrl { get; set; }
        public string MobileToken { get; set; }
    }
}
