using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Requests class used to login without password.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class OAuthSilentLoginRequest
    {
        /// <summary>
        /// The grant type.
        /// </summary>
        [DataMember(Name = "grant_type")]
        public OAuthGrantType GrantType { get; }

        /// <summary>
        /// The username
        /// </summary>
        [DataMember(Name ="username")]
        public string Username { get; }

        /// <summary>
        /// The client id
        /// </summary>
        [DataMember(Name = "client_id")]
        public string ClientId { get; }

        /// <summary>
        /// The access definition.
        /// </summary>
        [DataMember(Name = "bellalinAccDef")]
        public string AccessDefinition { get; }

        /// <summary>
        /// The device id.
        /// </summary>
        [DataMember(Name = "device_id")]
        public string DeviceId { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthSilentLoginRequest"/> class.
        /// </summary>
        /// <param name="grantType">The grant type.</param>
        /// <param name="username">The username.</param>
        /// <param name="clientId">The lient id.</param>
        /// <param name="accessDefinition">The access definition</param>
        /// <param name="deviceId">The device id.</param>
        public OAuthSilentLoginRequest(OAuthGrantType grantType, string username, string clientId, string accessDefinition, string deviceId)
        {
            // No member here is marked IsRequired, so unlike the other login requests a null value
            // is not a serialisation error.
            GrantType = grantType;
            Username = username;
            ClientId = clientId;
            AccessDefinition = accessDefinition;
            // No password or token is carried. Only the username, client, access definition and
            // device identify the login.
            DeviceId = deviceId;
        }
    }
}
