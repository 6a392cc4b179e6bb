using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract used to represent a response from the server after an attempt to authenticate with OAuth
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class OAuthAuthenticationResponse
    {
        /// <summary>
        /// The error code if authentication has failed.
        /// </summary>
        [DataMember(Name = "errorCode")]
        public string ErrorCode { get; set; }

        /// <summary>
        /// The message associated with the error code.
        /// </summary>
        [DataMember(Name = "errorMessage")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// The refresh token. 
        /// </summary>
        [DataMember(Name = "refresh_token")]
        public string RefreshToken { get; set; }

        /// <summary>
        /// The access token.
        /// </summary>
        [DataMember(Name = "access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// The trust token.
        /// </summary>
        [DataMember(Name = "trust_token")]
        public string TrustToken { get; set; }
    }
}
