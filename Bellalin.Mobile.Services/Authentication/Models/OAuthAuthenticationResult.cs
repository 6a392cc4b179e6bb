using Bellalin.Mobile.Models.Login;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Result of an attempt made by the application to authenticate a user
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class OAuthAuthenticationResult
    {
        /// <summary>
        /// The status of the authentication request.
        /// </summary>
        public AuthenticationStatus Status { get; set; }

        /// <summary>
        /// Login process error.
        /// </summary>
        public LoginProcessError LoginProcessError { get; set; }

        /// <summary>
        /// The login authenticaton method
        /// </summary>
        public AuthenticationMethod AuthenticationMethod { get; set; }
        
        /// <summary>
        /// The refresh token used when making request for login with token.
        /// </summary>
        public string RefreshToken { get; }

        /// <summary>
        /// Indicates if the refresh token was stored successfully.
        /// </summary>
        public bool IsRefreshTokenStored { get; set; }

        /// <summary>
        /// Indicates if the trust token was stored successfully. If false, the user should be
        /// forced to restart the stepped up challenge auth process again.
        /// </summary>
        public bool DidTrustDeviceFail { get; set; }

        /// <summary>
        /// Creates an instance of the <see cref="OAuthAuthenticationResult"/> using the provided <see cref="AuthenticationStatus"/>.
        /// </summary>
        /// <param name="status">The <see cref="AuthenticationStatus"/> of the request.</param>
        public OAuthAuthenticationResult(AuthenticationStatus status)
        {
            // This constructor leaves RefreshToken null and IsRefreshTokenStored false. It suits
            // outcomes that carry no token, such as a successful revocation.
            Status = status;
        }

        /// <summary>
        /// Creates an instance of the <see cref="OAuthAuthenticationResult"/> using the provided <see cref="AuthenticationStatus"/>
        /// </summary>
        /// <param name="status">The <see cref="AuthenticationStatus"/> of the request</param>
        /// <param name="refreshToken">The refresh token used to request a new token with using OAuth.</param>
        /// <param name="isRefreshTokenStored">Whether the refresh token was stored.</param>
        public OAuthAuthenticationResult(AuthenticationStatus status, string refreshToken, bool isRefreshTokenStored = false)
        {
            // RefreshToken has no setter, so a token can only be attached through this
            // constructor.
            Status = status;
            RefreshToken = refreshToken;
            // isRefreshTokenStored defaults to false, so callers must pass true to report a stored
            // token.
            IsRefreshTokenStored = isRefreshTokenStored;
        }
    }
}
