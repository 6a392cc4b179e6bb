using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Requests class used to login with mfa code
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class OAuthMfaCodeLoginRequest
    {
        /// <summary>
        /// The grant type.
        /// </summary>
        [DataMember(IsRequired = true, Name = "grant_type")]
        public OAuthGrantType GrantType { get; }

        /// <summary>
        /// The username.
        /// </summary>
        [DataMember(IsRequired = true, Name = "username")]
        public string Username { get; }

        /// <summary>
        /// The mfa code.
        /// </summary>
        [DataMember(IsRequired = true, Name = "mfaCode")]
        public string MfaCode { get; }

        /// <summary>
        /// The device id.
        /// </summary>
        [DataMember(IsRequired = true, Name = "device_id")]
        public string DeviceId { get; }

        /// <summary>
        /// The client id.
        /// </summary>
        [DataMember(IsRequired = true, Name = "client_id")]
        public string ClientId { get; }

        /// <summary>
        /// The access definition.
        /// </summary>
        [DataMember(IsRequired = true, Name = "bellalinAccDef")]
        public string AccessDefinition { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OAuthMfaCodeLoginRequest"/> class.
        /// </summary>
        /// <param name="grantType">The grant type.</param>
        /// <param name="username">The username.</param>
        /// <param name="mfaCode">The mfa code.</param>
        /// <param name="clientId">The client id.</param>
        /// <param name="accessDefinition">The access definition.</param>
        /// <param name="deviceId">The device id.</param>
        public OAuthMfaCodeLoginRequest(OAuthGrantType grantType, string username, string mfaCode, string clientId, string accessDefinition, string deviceId)
        {
            // The grant type is serialised as an OAuthGrantType value, not a string. Its wire form
            // depends on how that enum is contracted.
            GrantType = grantType;
            Username = username;
            // Every member is IsRequired, so a null MFA code, client id, access definition or
            // device id makes serialisation fail.
            MfaCode = mfaCode;
            ClientId = clientId;
            AccessDefinition = accessDefinition;
            // The constructor takes clientId before accessDefinition and deviceId, in a different
            // order from the properties. Swapped string arguments would compile but send wrong
            // values.
            DeviceId = deviceId;
        }
    }
}
