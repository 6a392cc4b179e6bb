/*
 * Wraps the single photo verification status that the mapper derived from the reply's status
 * string. The value cannot change after construction.
 */
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Models.Verification;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class PhotoVerificationResult
    {
        public PhotoVerificationStatus Status { get; }

        public PhotoVerificationResult(PhotoVerificationStatus status)
        {
            Status = status;
        }
    }
}
