/*
 * Immutable POST body that SelfRegistrationService.ValidatePolicy builds from its arguments. Every
 * member is marked required and get-only, so the values are fixed at construction.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Bellalin.Mobile.Services.Authentication.Registration.Models
{
    [DataContract]
    [ExcludeFromCodeCoverage]
    public sealed class PolicyValidationRequest
    {
        [DataMember(IsRequired = true)]
        public string FirstName { get;}

        [DataMember(IsRequired = true)]
        public string LastName { get; }

        /// <summary>
        /// This is a string, not a DateTime, because ValidatePolicy formats it with
        /// DateTimeValueConverterStrings.ISO8601Date before construction, so the caller decides the
        /// wire format.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string DateOfBirth { get;}

        [DataMember(IsRequired = true)]
        public string Postcode { get; }

        [DataMember(IsRequired = true)]
        public string PolicyNumber { get; }

        [DataMember(IsRequired = true)]
        public bool EmailMarketingOptIn { get; }

        /// <summary>
        /// policyNumber is the fifth parameter here but the first in ValidatePolicy, so callers
        /// must reorder it.
        /// </summary>
        public PolicyValidationRequest(string firstName, string lastName, string dateOfBirth, string postcode, string policyNumber, bool emailMarketingOptIn)
        {
            FirstName = firstName;
            LastName = lastName;
            DateOfBirth = dateOfBirth;
            Postcode = postcode;
            PolicyNumber = policyNumber;
            EmailMarketingOptIn = emailMarketingOptIn;
        }
    }
}
