/*
 * Pairs the user's MFA preference with the contact detail for that factor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Verification
{
    [ExcludeFromCodeCoverage]
    public sealed class GetMfaPreferenceResult
    {
        public GetMfaPreferenceResult(MfaPreference preference, string factorContactDetail)
        {
            Preference = preference;
            FactorContactDetail = factorContactDetail;
        }

        public MfaPreference Preference { get; }
        public string FactorContactDetail { get; }
    }
}
