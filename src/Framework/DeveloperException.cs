using System;

namespace cyviRix.Framework.Exceptions
{
    /// <summary>
    /// Thrown when the library is called in a way its code does not allow.
    /// </summary>
    public class DeveloperException : Exception
    {
        public DeveloperException(string message) : base(message)
        {
        }
    }
}
