/*
 * Property bag holding only an MfaJourneyType value, which reads as the enum default when unset.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Verification;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public sealed class MfaActivationStartNavigationData
    {
        public MfaJourneyType JourneyType { get; set; }
    }
}
