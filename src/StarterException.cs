using System;

namespace ClientLib
{
    /// <summary>
    /// Thrown when the client cannot be started as asked.
    /// </summary>
    public class StarterException : Exception
    {
        public StarterException(string message) : base(message)
        {
        }
    }
}
