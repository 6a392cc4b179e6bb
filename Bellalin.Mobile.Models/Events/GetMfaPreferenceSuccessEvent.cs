/*
 * Immutable holder for one MfaPreference from the Verification namespace, fixed by the constructor
 * and exposed read-only.
 */
using Bellalin.Mobile.Models.Verification;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Events
{
    [ExcludeFromCodeCoverage]
    public sealed class GetMfaPreferenceSuccessEvent
    {
        public MfaPreference Preference { get; }

        public GetMfaPreferenceSuccessEvent(MfaPreference preference)
        {
            Preference = preference;
        }
    }
}
