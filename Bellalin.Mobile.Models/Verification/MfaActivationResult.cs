/*
 * Wraps the status returned by an MFA activation attempt, fixed once constructed.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Verification
{
    [ExcludeFromCodeCoverage]
    public sealed class MfaActivationResult
    {
        public MfaActivationResult(MfaActivationStatus status)
        {
            Status = status;
        }

        public MfaActivationStatus Status { get; }
    }
}
