/*
 * Reports the outcome of generating an MFA factor: a status, the OTP lifetime in seconds, how much
 * of a quiet window remains, which factor was produced and the contact detail it was sent to.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Models.Verification
{
    [ExcludeFromCodeCoverage]
    public sealed class GenerateMfaFactorResult
    {
        /// <summary>
        /// The two int values and the strings are stored without checks. Nothing here keeps the
        /// lifetime non-negative.
        /// </summary>
        public GenerateMfaFactorResult(MfaFactorGenerationStatus status, int generateOtpLifetimeInSeconds, int generateOtpQuietWindowRemaining, string factorGenerated, string factorContactDetail)
        {
            Status = status;
            GenerateOtpLifetimeInSeconds = generateOtpLifetimeInSeconds;
            GenerateOtpQuietWindowRemaining = generateOtpQuietWindowRemaining;
            FactorGenerated = factorGenerated;
            FactorContactDetail = factorContactDetail;
        }

        public MfaFactorGenerationStatus Status { get; }
        public int GenerateOtpLifetimeInSeconds { get; }
        public int GenerateOtpQuietWindowRemaining { get; }
        public string FactorGenerated { get; }
        public string FactorContactDetail { get; }
    }
}
