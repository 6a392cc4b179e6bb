/*
 * Immutable wrapper around one VerificationStatus, which is set only through the constructor.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class VerificationResult
    {
        public VerificationStatus Status { get; }

        public VerificationResult(VerificationStatus status)
        {
            Status = status;
        }
    }
}
