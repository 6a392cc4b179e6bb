/*
 * Contract for the MFA steps: reading the user's MFA preference, generating a factor with or
 * without a phone number, and verifying a factor with the requested scopes.
 */
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Authentication.Verification.Models;

namespace Bellalin.Mobile.Services.Authentication.Verification
{
    public interface IMfaVerificationService
    {
        Task<ServiceResult<GetMfaPreferenceServiceResult>> GetMfaPreference(CancellationToken cancellationToken);

        Task<ServiceResult<GenerateMfaFactorServiceResult>> GenerateMfaFactor(
            string phoneNumber,
            CancellationToken cancellationToken);

        Task<ServiceResult<GenerateMfaFactorServiceResult>> GenerateMfaFactor(CancellationToken cancellationToken);

        /// <summary>
        /// activationCode defaults to null, so callers may verify a factor without one.
        /// </summary>
        Task<ServiceResult<VerifyMfaFactorResult>> VerifyMfaFactor(
            string factor,
            string scopes,
            CancellationToken cancellationToken,
            string activationCode = null);
    }
}
