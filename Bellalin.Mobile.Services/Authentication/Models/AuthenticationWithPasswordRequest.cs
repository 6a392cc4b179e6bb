using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract representing a request to be bussed off to the server to authenticate a
    /// user with username and password
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class AuthenticationWithPasswordRequest : BaseAuthenticationRequest
    {
        /// <summary>
        /// The users password
        /// </summary>
        [DataMember(Name = "pwd")]
        public string Password { get; }

        /// <summary>
        /// Creates a new <see cref="AuthenticationWithPasswordRequest"/> with the provided username, password and
        /// app version
        /// </summary>
        /// <param name="username">The users username</param>
        /// <param name="password">The users password</param>
        /// <param name="appVersion">The version of the application authenticating with the server</param>
        public AuthenticationWithPasswordRequest(string username, string password, Version appVersion) : base(appVersion)
        {
            // DeviceId is never set by this request, so it goes out with its default value under
            // "did".
            Username = username;
            // The password is sent under the "pwd" key alongside the base version and username
            // keys.
            Password = password;
        }
    }
}
