using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{   
    /// <summary>
    /// Requests class used to login with password.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class OAuthPasswordLoginRequest
    {
        /// <summary>
        /// The grant type.
        /// </summary>
        [DataMember(IsRequired = true, Name = "grant_type")]
        public OAuthGrantType GrantType { get; }

        /// <summary>
        /// The scope.
        /// </summary>
        [DataMember(IsRequired = true, Name = "scope")]
        public string Scope { get; }

        /// <summary>
        /// The username
        /// </summary>
        [DataMember(IsRequired = true, Name ="username")]
        public string Username { get; }

        /// <summary>
        /// The password.
        /// </summary>
        [DataMember(IsRequired = true, Name = "password")]
        public string Password { get; }

        /// <summary>
        /// The device id
        /// </summary>
        [DataMember(IsRequired = true, Name = "device_id")]
        public string DeviceId { get; }

        /// <summary>
        /// The trusted device name
        /// </summary>
        [DataMember(IsRequired = true, Name = "trusted_device_name")]
        public string TrustedDeviceName { get; }

        /// <summary>
        /// The client id
        /// </summary>
        [DataMember(IsRequired = true, Name = "client_id")]
        public string ClientId { get; }

        /// <summary>
        /// The access definition.
        /// </summary>
        [DataMember(IsRequired = true, Name = "bellalinAccDef")]
        public string AccessDefinition { get; }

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
        /// Initializes a new instance of the <see cref="OAuthPasswordLoginRequest"/> class.
        /// </summary>
        /// <param name="grantType">The grant type.</param>
        /// <param name="scope">The scope.</param>
        /// <param name="username">The username.</param>
        /// <param name="password">The password.</param>
        /// <param name="clientId">The client id.</param>
        /// <param name="accessDefinition">The access definition.</param>
        /// <param name="deviceId">The device id.</param>
        /// <param name="trustedDeviceName">The trusted device name</param>
        /// <param name="riskId">The risk id.</param>
        /// <param name="trustToken">The trust token.</param>
        public OAuthPasswordLoginRequest(OAuthGrantType grantType, string scope, string username, string password, string clientId, string accessDefinition, string deviceId, string trustedDeviceName, string riskId, string trustToken)
        {
            // The parameter order here differs from the property order, with deviceId after
            // accessDefinition. All of these are strings, so a misplaced argument compiles
            // silently.
            GrantType = grantType;
            Scope = scope;
            Username = username;
            Password = password;
            ClientId = clientId;
            AccessDefinition = accessDefinition;
            DeviceId = deviceId;
            // RiskId is required on the wire, so a null value fails serialisation.
            RiskId = riskId;
            // TrustToken is the only optional member. It may be null when the device holds no
            // trust token.
            TrustToken = trustToken;
            // The trusted device name is required, so even a first login must supply one.
            TrustedDeviceName = trustedDeviceName;
        }
    }
}
