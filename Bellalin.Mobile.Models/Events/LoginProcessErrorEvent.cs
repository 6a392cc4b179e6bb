/*
 * Immutable pairing of a LoginProcessError with the AuthenticationMethod in use.
 */
using Bellalin.Mobile.Models.Login;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class LoginProcessErrorEvent
    {
        public LoginProcessError Error { get; }
        public AuthenticationMethod AuthenticationMethod { get; }

        /// <summary>
        /// authMethod defaults to AuthenticationMethod.Unknown, so callers that do not know the
        /// method can pass only the error.
        /// </summary>
        public LoginProcessErrorEvent(LoginProcessError error, AuthenticationMethod authMethod = AuthenticationMethod.Unknown)
        {
            Error = error;
            AuthenticationMethod = authMethod;
        }
    }
}
