using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Logout
{
    /// <summary>
    /// Request class used to revoke a given <see cref="OAuthGrantType"/>
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class OAuthTokenRevocationRequest
    {
        /// <summary>
        /// The grant type to revoke.
        /// </summary>
        [DataMember(Name = "token_type_hint")]
        public OAuthGrantType TokenTypeHint { get; }

        /// <summary>
        /// The token itself.
        /// </summary>
        [DataMember(Name = "token")]
        public string Token { get; }

        /// <summary>
        /// The device unique device identifier.
        /// </summary>
        [DataMember(Name = "device_identifier")]
        public string DeviceId { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthTokenRevocationRequest"/> class.
        /// </summary>
        /// <param name="tokenType">The grant type to revoke</param>
        /// <param name="token">The token to revoke</param>
        /// <param name="deviceId">The device identifier</param>
        public OAuthTokenRevocationRequest(OAuthGrantType tokenType, string token, string deviceId)
        {
            // Refresh-token revocation always passes OAuthGrantType.RefreshToken as the hint, so
            // the enum's serialised form is what the server sees.
            TokenTypeHint = tokenType;
            Token = token;
            // The device id is sent under "device_identifier". Callers pass the hashed value, not
            // the raw id.
            DeviceId = deviceId;
        }
    }
}
