using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract representing a request to be transferred over http for the authentication
    /// process
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public abstract class BaseAuthenticationRequest
    {
        /// <summary>
        /// Represents the app version of the mobile application 
        /// </summary>
        /// <devdoc>
        /// Formatted as "UKDMOB_ALL_2_VER" followed by the major and minor version of the app
        /// </devdoc>
        [DataMember(Name = "acd")]
        public string AppVersion { get => string.Format("UKDMOB_ALL_2_VER{0}.{1}", _appVersion.Major, _appVersion.Minor); }


        /// <summary>
        /// The username of the user attempting to authenticate
        /// </summary>
        [DataMember(Name = "uid")]
        public string Username { get; protected set; }


        /// <summary>
        /// Unique device identifier
        /// </summary>
        [DataMember(Name = "did")]
        public string DeviceId { get; protected set; }

        /// <summary>
        /// The version of the mobile application
        /// </summary>
        protected readonly Version _appVersion;

        /// <summary>
        /// Creates a new instance of a <see cref="BaseAuthenticationRequest"/> using the given <see cref="Version"/>
        /// </summary>
        /// <param name="appVersion">The version of the mobile application</param>
        public BaseAuthenticationRequest(Version appVersion)
        {
            // _appVersion must not be null, because the AppVersion getter reads Major and Minor
            // from it each time the request is serialised. For example, version 3.7.2 serialises
            // as "UKDMOB_ALL_2_VER3.7", and the build and revision parts are dropped.
            _appVersion = appVersion;
        }
    }
}
