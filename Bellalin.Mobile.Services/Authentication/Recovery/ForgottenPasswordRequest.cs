namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents a request to recover a forgotten password, which will trigger the sending of the recovery code.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class ForgottenPasswordRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ForgottenPasswordRequest"/> class.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="dateOfBirth">The date of birth.</param>
        /// <param name="appName">Our app name.</param>
        public ForgottenPasswordRequest(string username, string dateOfBirth, string appName)
        {
            Username = username;
            DateOfBirth = dateOfBirth;
            AppName = appName;
        }

        /// <summary>
        /// Gets the username.
        /// </summary>
        [DataMember(Name = "UserName")]
        public string Username { get; }
        /// <summary>
        /// No Name is given, so the serialized member name is the property name, DateOfBirth. The
        /// value is already a formatted string, so its format is set by the caller.
        /// </summary>
        [DataMember]
        public string DateOfBirth { get; }
        [DataMember]
        public string AppName { get; }
    }
}
