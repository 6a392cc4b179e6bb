using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract representing an application-based request to be transferred over http for the authentication
    /// process
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public class AuthenticationRequest : BaseAuthenticationRequest
    {
        /// <summary>
        /// The users generated pin to be attached to the request
        /// </summary>
        [DataMember(Name = "pin")]
        public string Pin { get; private set; }

        /// <summary>
        /// Creates an instance of the <see cref="AuthenticationRequest"/> using the provided parameters
        /// </summary>
        /// <param name="appVersion">The version of the mobile application</param>
        /// <param name="username">The users username</param>
        /// <param name="deviceId">The unique device Id</param>
        /// <param name="pin">The users generated pin</param>
        public AuthenticationRequest(Version appVersion, string username, string deviceId, string pin) : base(appVersion)
        {
            // Username and DeviceId are protected setters on the base class, so they are filled
            // here rather than passed to the base constructor.
            Username = username;
            DeviceId = deviceId;
            // The pin is sent under the "pin" key next to the base "uid", "did" and "acd" keys.
            Pin = pin;
        }
    }
}
