using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Models
{
    /// <summary>
    /// Used to change the users password in the mobile app
    /// </summary>
    [ExcludeFromCodeCoverage]
    [DataContract]
    public sealed class UpdatePasswordRequest
    {
        /// <summary>
        /// The site access definition
        /// </summary>
        [DataMember(Name = "accessDefinition", IsRequired = true)]
        public string AccessDefinition { get; }

        /// <summary>
        /// The token parsed from the link sent to the user in orer to verify they are who they should be
        /// </summary>
        [DataMember(Name = "activationToken", IsRequired = true)]
        public string ActivationToken { get; }

        /// <summary>
        /// The new password
        /// </summary>
        [DataMember(Name = "newPassword", IsRequired = true)]
        public string NewPassword { get; }

        /// <summary>
        /// Initialises a new instance of the <see cref="UpdatePasswordRequest"/> with the provided details
        /// </summary>
        /// <param name="accessDefinition">The site access definition</param>
        /// <param name="activationToken">The activation token</param>
        /// <param name="newPassword">The new password</param>
        public UpdatePasswordRequest(string accessDefinition, string activationToken, string newPassword)
        {
            // All three fields are required. The service above rejects empty token and password
            // values before building this request.
            AccessDefinition = accessDefinition;
            ActivationToken = activationToken;
            NewPassword = newPassword;
        }
    }
}
