namespace cyviRix.Framework.Interfaces
{
    /// <summary>
    /// Database context that the calling program hands in. WebTokenMaker only hands it on.
    /// </summary>
    public interface IDBContext
    {
    }
}
