/*
 * Holds the outcome of generating an MFA factor, together with the OTP timing values and contact
 * details taken from the reply.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Services.Authentication.Verification.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class GenerateMfaFactorServiceResult
    {
        /// <summary>
        /// Only Status has a public setter, so it can change after construction while the other
        /// values stay fixed.
        /// </summary>
        public Bellalin.Mobile.Models.Verification.MfaFactorGenerationStatus Status { get; set; }
        public int GenerateOtpLifetimeInSeconds { get; }
        public int GenerateOtpQuietWindowRemaining { get; }
        public string FactorGenerated { get; }
        public string FactorContactDetail { get; }

        /// <summary>
        /// The status-only constructor leaves both timing values at 0 and both strings null, so a
        /// lifetime of 0 does not show that the server sent 0.
        /// </summary>
        public GenerateMfaFactorServiceResult(Bellalin.Mobile.Models.Verification.MfaFactorGenerationStatus status)
        {
            Status = status;
        }

        public GenerateMfaFactorServiceResult(Bellalin.Mobile.Models.Verification.MfaFactorGenerationStatus status, int generateOtpLifetimeInSeconds, int generateOtpQuietWindowRemaining, string factorGenerated, string factorContactDetail)
        {
            Status = status;
            GenerateOtpLifetimeInSeconds = generateOtpLifetimeInSeconds;
            GenerateOtpQuietWindowRemaining = generateOtpQuietWindowRemaining;
            FactorGenerated = factorGenerated;
            FactorContactDetail = factorContactDetail;
        }
    }
}
