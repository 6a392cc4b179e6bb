/*
 * Carries the policy number, personal details and email marketing choice that ValidatePolicy
 * passes field by field to the policy validation service.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Behaviors.Authentication.Registration
{
    [ExcludeFromCodeCoverage]
    public sealed class SelfRegistrationPolicyValidationData
    {
        public string PolicyNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime DateOfBirth { get; set; }
        public string Postcode { get; set; }
        public bool EmailMarketingOptIn { get; set; }
    }
}
