using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Authentication result from a request to obtain the auth token
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class AuthenticationTokenResult
    {
        /// <summary>
        /// The json web token used to authenticate with further requests
        /// </summary>
        public string Token { get; }

        /// <summary>
        /// Creates a new <see cref="AuthenticationTokenResult"/> with the given token
        /// </summary>
        /// <param name="token">The json web token</param>
        public AuthenticationTokenResult(string token)
        {
            // The token is stored as given. An empty or null token is not rejected here.
            Token = token;
        }
    }
}
