using Bellalin.Mobile.Models.Apps;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Data contract used to record a login against a mobile app
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class RecordLoginRequest
    {
        /// <summary>
        /// The name of the mobile app
        /// </summary>
        [DataMember]
        public string AppName { get; private set; }

        /// <summary>
        /// Creates a new <see cref="RecordLoginRequest"/> for the given app
        /// </summary>
        /// <param name="appName">The mobile app the login is recorded for</param>
        public RecordLoginRequest(MobileApp appName)
        {
            // The enum value's name is sent as the app name, so renaming a MobileApp member
            // changes the value recorded by the server.
            AppName = appName.ToString();
        }
    }
}
