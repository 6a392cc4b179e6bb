using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Services.Authentication.Account.Models
{
    /// <summary>
    /// Request model for update multi factor authentication Preference request.
    /// </summary>
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class UpdateMfaPreferenceRequest
    {
        /// <summary>
        /// Multi factor authentication Preference (email or text).
        /// </summary>
        [DataMember(Name = "mfaPreference")]
        public string MfaPreference { get; }
        
        /// <summary>
        /// Optional change to email or phone.
        /// </summary>
        [DataMember(Name = "securityPhoneNumber")]
        public string ContactDetail { get; }

        /// <summary>
        /// Constructor for <see cref="UpdateMfaPreferenceRequest"/>.
        /// </summary>
        /// <param name="mfaPreference">multi factor authentication prefernece (email or text)</param>
        /// <param name="contactDetail">Optional change to email or phone</param>
        public UpdateMfaPreferenceRequest(string mfaPreference, string contactDetail)
        {
            // The value is sent as given; the service passes the enum name in upper case.
            MfaPreference = mfaPreference;
            // Sent under the name "securityPhoneNumber" whatever kind of contact it holds; it may
            // be null when only the preference changes.
            ContactDetail = contactDetail;
        }
    }
}
