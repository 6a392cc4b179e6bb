/*
 * Holds the outcome of completing a verification. Both constructor arguments are optional, so a
 * bare constructor call gives Unknown with no applicant id.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class CompleteVerificationResult
    {
        public CompleteVerificationStatus Status { get; }
        public string ApplicantId { get; }

        public CompleteVerificationResult(CompleteVerificationStatus status = CompleteVerificationStatus.Unknown, 
            string applicantId = null)
        {
            Status = status;
            ApplicantId = applicantId;
        }
    }
    
    
}
