/*
 * Carries the mapped status alongside every field of the verification reply. CodeVerified and
 * FailureReason are the raw values the mapper judged by, so they stay available when Status is
 * Unknown. Scopes keeps the same array reference that was passed in, not a copy.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class VerifyMfaFactorResult
    {
        public Bellalin.Mobile.Models.Verification.MfaFactorVerificationStatus Status { get; }
        public string AccessToken { get; }
        public string ExpiresIn { get; }
        public string TokenType { get; }
        public string[] Scopes { get; }
        public bool CodeVerified { get; }
        public string FailureReason { get; }

        public VerifyMfaFactorResult(Bellalin.Mobile.Models.Verification.MfaFactorVerificationStatus status, string accessToken, string expiresIn, string tokenType, string[] scopes, bool codeVerified, string failureReason)
        {
            Status = status;
            AccessToken = accessToken;
            ExpiresIn = expiresIn;
            TokenType = tokenType;
            Scopes = scopes;
            CodeVerified = codeVerified;
            FailureReason = failureReason;
        }
    }
}
