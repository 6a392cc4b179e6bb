/*
 * Immutable body for a full user registration, built by UserRegistrationService.RegisterUser. The
 * DataMember names set the wire field names, which differ from the C# property names.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class RegistrationRequest
    {
        /// <summary>
        /// Sent under the name passwordEncrypted; RegisterUser passes user.Password here as it
        /// stands.
        /// </summary>
        [DataMember(Name = "passwordEncrypted", IsRequired = true)]
        public string Password { get;  }

        [DataMember(Name = "emailAddress", IsRequired = true)]
        public string Email { get; }

        [DataMember(Name = "foreName", IsRequired = true)]
        public string FirstName { get; }

        [DataMember(Name = "familyName", IsRequired = true)]
        public string LastName { get; }

        [DataMember(Name = "termsOfUse", IsRequired = true)]
        public bool TermsOfUseReviewed { get; }

        [DataMember(Name = "appId", IsRequired = true)]
        public string AppId { get; }

        /// <summary>
        /// Optional: Newtonsoft omits this field entirely when CorrelationId is null, instead of
        /// writing a null value.
        /// </summary>
        [DataMember(Name = "correlationId")]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CorrelationId { get; }


        /// <summary>
        /// termsOfUseReviewed defaults to true and RegisterUser never passes it, so requests from
        /// that caller always send termsOfUse as true.
        /// </summary>
        public RegistrationRequest(string password, string email, string firstName, string lastName, string appId, string correlationId = null, bool termsOfUseReviewed = true)
        {
            Password = password;
            Email = email;
            FirstName = firstName;
            LastName = lastName;
            AppId = appId;
            CorrelationId = correlationId;
            TermsOfUseReviewed = termsOfUseReviewed;
        }
    }
}
