/*
 * Outcome of starting a verification, with the applicant id and SDK token. Every constructor
 * argument has a default, so the parameterless form yields Unknown with both strings null.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class StartVerificationResult
    {
        public StartVerificationStatus Status { get; }
        public string ApplicantId { get; }
        public string SdkToken { get; }

        public StartVerificationResult(StartVerificationStatus status = StartVerificationStatus.Unknown, 
            string applicantId = null, string sdkToken = null)
        {
            Status = status;
            ApplicantId = applicantId;
            SdkToken = sdkToken;
        }
    }
}
