/*
 * Exception that carries a message, and optionally the inner exception that caused it, both passed
 * unchanged to the base Exception constructors.
 */
using System;

namespace Bellalin.Mobile.Components.Data
{
    public class DataStoreException : Exception
    {
        public DataStoreException(string message)
            : base(message)
        {
        }

        public DataStoreException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
