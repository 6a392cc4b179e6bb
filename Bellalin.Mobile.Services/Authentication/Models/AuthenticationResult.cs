using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Result of an attempt made by the application to authenticate a user
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AuthenticationResult
    {
        /// <summary>
        /// The status of the authentication request.
        /// </summary>
        public AuthenticationStatus Status { get; }

        /// <summary>
        /// Creates an instance of the <see cref="AuthenticationResult"/> using the provided <see cref="AuthenticationStatus"/>
        /// </summary>
        /// <param name="status">The <see cref="AuthenticationStatus"/> of the request</param>
        public AuthenticationResult(AuthenticationStatus status)
        {
            // Status is read-only and set once here, so a result never changes after it is
            // created.
            Status = status;
        }
    }
}
