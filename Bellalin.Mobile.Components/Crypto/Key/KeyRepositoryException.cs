/*
 * Exception for key repository failures. ErrorType stays Unknown unless the error-type constructor
 * is used, and Context is set only by the message constructor, otherwise remaining null.
 */
using System.Diagnostics.CodeAnalysis;
using System;

namespace Bellalin.Mobile.Components.Crypto.Key
{
    [ExcludeFromCodeCoverage]
    public sealed class KeyRepositoryException : Exception
    {
        #region Properties

        public object Context { get; }

        public KeyRepositoryErrorType ErrorType { get; } = KeyRepositoryErrorType.Unknown;
        #endregion
        #region Construction

        public KeyRepositoryException(KeyRepositoryErrorType errorType)
        {
            ErrorType = errorType;
        }

        /// <summary>
        /// SecureStorage logs Context alongside the message when it catches this exception.
        /// </summary>
        public KeyRepositoryException(string message, object context = null): base(message)
        {
            Context = context;
        }

        public KeyRepositoryException(string message, Exception innerException): base(message, innerException) { }
        #endregion
    }
}
