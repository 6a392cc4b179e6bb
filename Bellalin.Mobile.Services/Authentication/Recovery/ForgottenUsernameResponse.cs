namespace Bellalin.Mobile.Services.Authentication.Recovery
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    /// <summary>
    /// UsernameStatus is required but Username is not, since a failed lookup returns no username.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class ForgottenUsernameResponse
    {
        /// <summary>
        /// The status of the username lookup.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string UsernameStatus { get; set; }

        /// <summary>
        /// The username associated with the customer for their policy.
        /// </summary>
        [DataMember(Name = "UserName")]
        public string Username { get; set; }
    }
}
