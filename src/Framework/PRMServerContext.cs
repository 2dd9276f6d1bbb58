namespace cyviRix.Framework.Context
{
    /// <summary>
    /// Context of the server that the library runs in. WebTokenMaker only hands it on.
    /// </summary>
    public class PRMServerContext
    {
    }
}
