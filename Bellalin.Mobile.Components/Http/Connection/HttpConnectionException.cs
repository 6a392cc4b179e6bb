/*
 * Exception for HTTP connection failures that can carry an error category; only the three-argument
 * constructor sets it, so the two shorter constructors leave ErrorType at Unknown.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Components.Http.Connection
{
    [ExcludeFromCodeCoverage]
    public sealed class HttpConnectionException : Exception
    {
        /// <summary>
        /// Read-only after construction, so the category cannot be changed once the exception is
        /// thrown.
        /// </summary>
        public HttpConnectionErrorType ErrorType { get; } = HttpConnectionErrorType.Unknown;

        public HttpConnectionException(string message) : base(message)
        {
        }

        public HttpConnectionException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public HttpConnectionException(HttpConnectionErrorType errorType, string message, Exception innerException) : base(
            message, innerException)
        {
            ErrorType = errorType;
        }
    }
}
