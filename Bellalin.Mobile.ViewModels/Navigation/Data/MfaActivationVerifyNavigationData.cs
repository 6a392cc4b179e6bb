/*
 * Property bag with the MFA journey type, a phone number and the remaining quiet window as an
 * integer.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Verification;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public sealed class MfaActivationVerifyNavigationData
    {
        public MfaJourneyType JourneyType { get; set; }

        public string PhoneNumber { get; set; }

        public int QuietWindowRemaining { get; set; }
    }
}
