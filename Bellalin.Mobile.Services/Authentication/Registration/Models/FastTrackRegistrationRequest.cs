/*
 * Serialisable, immutable body for a fast-track registration. Where a DataMember Name is given, it
 * sets the field name on the wire, so renaming the C# property does not change the payload.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class FastTrackRegistrationRequest
    {
        [DataMember(IsRequired = true)]
        public string Code { get; }

        [DataMember(Name = "EmailAddress", IsRequired = true)]
        public string Email { get; }

        [DataMember(Name = "Password", IsRequired = true)]
        public string Password { get; }

        /// <summary>
        /// Sent as a DateTime, unlike PolicyValidationRequest, which sends its date of birth as a
        /// preformatted string.
        /// </summary>
        [DataMember(Name = "DateOfBirth", IsRequired = true)]
        public DateTime BirthDate { get; }

        [DataMember(Name = "EmailMarketingOptOut", IsRequired = true)]
        public bool EmailMarketingOptOut { get; }

        public FastTrackRegistrationRequest(string code, string email, string password, DateTime birthDate, bool optOut)
        {
            Code = code;
            Email = email;
            Password = password;
            BirthDate = birthDate;
            EmailMarketingOptOut = optOut;
        }
    }
}
