/*
 * Property bag with a factor contact, activation code, integer remaining quiet window, factor
 * generation status and error type; both enums read as their default when unset.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Verification;

namespace Bellalin.Mobile.ViewModels.Navigation.Data
{
    [ExcludeFromCodeCoverage]
    public sealed class MfaPasswordResetVerifyNavigationData
    {
        public string FactorContact { get; set; }

        public string ActivationCode { get; set; }

        public int QuietWindowRemaining { get; set; }

        public MfaFactorGenerationStatus Status { get; set; }

        public ErrorType Error { get; set; }
    }
}
