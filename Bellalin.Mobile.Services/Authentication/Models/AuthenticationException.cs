using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Exception type used to indicate that a failure has occured during the Authentication process
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class AuthenticationException : Exception
    {
        /// <summary>
        /// Constructs a new <see cref="AuthenticationException"/> with the given error message
        /// </summary>
        /// <param name="message">The message to associate with this error</param>
        public AuthenticationException(string message) : base(message) { }
        /// <summary>
        /// Constructs a new <see cref="AuthenticationException"/> with the given error message and a reference
        /// to the inner error
        /// </summary>
        /// <param name="message">The message to associate with this error</param>
        /// <param name="innerException">A reference to the inner <see cref="Exception"/> that triggered this behaviour</param>
        public AuthenticationException(string message, Exception innerException) : base(message, innerException) { }
    }
}
