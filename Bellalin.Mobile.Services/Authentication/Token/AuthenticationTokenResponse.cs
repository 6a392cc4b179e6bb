/*
 * Data contract for a token endpoint reply that maps its snake_case member names onto settable
 * string properties. The expiry arrives as a string of seconds rather than a number, so any caller
 * that needs it must parse it first.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;


namespace Bellalin.Mobile.Services.Authentication.Token
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class AuthenticationTokenResponse
    {
        [DataMember(Name = "access_token")]
        public string AccessToken { get; set; }

        [DataMember(Name = "expires_in")]
        public string ExpiryTimeSeconds { get; set; }

        [DataMember(Name = "id_token")]
        public string IdToken { get; set; }

        [DataMember(Name = "refresh_token")]
        public string RefreshToken { get; set; }

        [DataMember(Name = "token_type")]
        public string TokenType { get; set; }
    }
}
