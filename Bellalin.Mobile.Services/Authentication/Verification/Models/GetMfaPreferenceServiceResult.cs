/*
 * Immutable pair of the parsed MFA preference and the contact detail for the enrolled factor. The
 * preference holds default(MfaPreference) when parsing failed.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Verification;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class GetMfaPreferenceServiceResult
    {
        public MfaPreference Preference { get; }
        public string FactorContactDetail { get; }

        public GetMfaPreferenceServiceResult(MfaPreference preference, string factorContactDetail)
        {
            Preference = preference;
            FactorContactDetail = factorContactDetail;
        }
    }
}
