using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract used to represent a device registration request
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class DeviceRegistrationRequest : AuthenticationRequest
    {
        /// <summary>
        /// Users password to authenticate
        /// </summary>
        [DataMember(Name = "pwd")]
        public string Password { get; private set; }

        /// <summary>
        /// Creates an instance of the <see cref="DeviceRegistrationRequest"/> using the provided parameters
        /// </summary>
        /// <param name="appVersion">The version of the mobile application</param>
        /// <param name="username">The users username</param>
        /// <param name="password">The users password</param>
        /// <param name="deviceId">The unique device Id</param>
        /// <param name="pin">The users generated pin</param>
        public DeviceRegistrationRequest(Version appVersion, string username, string password, string deviceId, string pin) : base(appVersion, username, deviceId, pin)
        {
            // The password is added under "pwd" on top of the pin, username, device id and version
            // from AuthenticationRequest. The registration therefore carries both credentials.
            Password = password;
        }
    }
}
