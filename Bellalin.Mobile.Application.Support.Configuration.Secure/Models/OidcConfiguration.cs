/*
 * Holds OIDC endpoints, client id, secret and redirect URL, all required members; only the client
 * secret is stored as given and decrypted on read.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Application.Support.Configuration.Secure.Models
{
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class OidcConfiguration : SecureConfiguration
    {
        private string _encryptedClientSecret;

        [DataMember(IsRequired = true)]
        public string AuthorizeEndpoint { get; set; }

        [DataMember(IsRequired = true)]
        public string TokenExchangeEndpoint { get; set; }

        [DataMember(IsRequired = true)]
        public string TokenRevocationEndpoint { get; set; }

        /// <summary>
        /// Unlike OAuthConfiguration, the client id here is plain and never goes through
        /// decryption.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ClientId { get; set; }

        /// <summary>
        /// The getter returns the raw stored value when no crypto service is available or
        /// decryption throws.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string ClientSecret
        {
            get => DecryptConfigurationItem(_encryptedClientSecret);

            set => _encryptedClientSecret = value;
        }

        [DataMember(IsRequired = true)]
        public string RedirectUrl { get; set; }
    }
}
