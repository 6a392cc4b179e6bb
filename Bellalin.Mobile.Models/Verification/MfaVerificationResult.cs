/*
 * Wraps the status of an MFA factor verification attempt, fixed once constructed.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Verification
{
    [ExcludeFromCodeCoverage]
    public sealed class MfaVerificationResult
    {
        public MfaVerificationResult(MfaFactorVerificationStatus status)
        {
            Status = status;
        }

        public MfaFactorVerificationStatus Status { get; }
    }
}
