/*
 * Exception raised by SecureStorage, here wrapping key repository failures during CreateOrUpdate,
 * with an optional inner exception.
 */
using System;

namespace Bellalin.Mobile.Components.Data.Secure
{
    public class SecureStorageException: Exception
    {
        #region Construction

        public SecureStorageException(string message): base(message) { }

        public SecureStorageException(string message, Exception innerException): base(message, innerException) { }
        #endregion
    }
}
