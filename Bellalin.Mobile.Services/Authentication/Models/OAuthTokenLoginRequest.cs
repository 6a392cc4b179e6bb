using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Requests class used to login with token.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class OAuthTokenLoginRequest
    {
        /// <summary>
        /// The grant type.
        /// </summary>
        [DataMember(IsRequired = true, Name = "grant_type")]
        public string GrantType { get; }

        /// <summary>
        /// The client id
        /// </summary>
        [DataMember(IsRequired = true, Name = "client_id")]
        public string ClientId { get; }
        /// <summary>
        /// The device id.
        /// </summary>
        [DataMember(IsRequired = true, Name = "device_id")]
        public string DeviceId { get; }

        /// <summary>
        /// The refresh token
        /// </summary>
        [DataMember(IsRequired = true, Name = "refresh_token")]
        public string RefreshToken { get; }

        /// <summary>
        /// The risk identifier.
        /// </summary>
        [DataMember(IsRequired = true, Name = "risk_id")]
        public string RiskId { get; }

        /// <summary>
        /// The trust token.
        /// </summary>
        [DataMember(Name = "trust_token", IsRequired = false)]
        public string TrustToken { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthTokenLoginRequest"/> class.
        /// </summary>
        /// <param name="grantType">The grant type.</param>
        /// <param name="clientId">The lient id.</param>
        /// <param name="deviceId">The device id.</param>
        /// <param name="refreshToken">The refresh token.</param>
        /// <param name="riskId">The risk id.</param>
        /// <param name="trustToken">The trust token.</param>
        public OAuthTokenLoginRequest(string grantType, string clientId, string deviceId, string refreshToken, string riskId, string trustToken)
        {
            // Unlike the other login requests, the grant type here is a plain string, so its value
            // goes out exactly as the caller passes it.
            GrantType = grantType;
            ClientId = clientId;
            DeviceId = deviceId;
            // The refresh token and risk id are required, so a missing stored token fails
            // serialisation.
            RefreshToken = refreshToken;
            RiskId = riskId;
            // The trust token is optional and may be null.
            TrustToken = trustToken;
        }
    }
}
