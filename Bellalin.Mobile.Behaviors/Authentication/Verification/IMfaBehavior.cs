/*
 * Declares MFA operations, each wrapping its payload in Result: reading the preference, generating
 * a factor with or without a phone number, activating, deactivating and verifying with an
 * activation code.
 */
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Verification;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Authentication.Verification
{
    public interface IMfaBehavior
    {
        int DefaultOtpQuietWindow { get; }

        Task<Result<GetMfaPreferenceResult>> GetMfaPreference();
        
        Task<Result<GenerateMfaFactorResult>> GenerateFactorForPhoneNumber(string phoneNumber);

        Task<Result<GenerateMfaFactorResult>> GenerateFactor();

        /// <summary>
        /// Activation and deactivation both take a factor string and both return
        /// MfaActivationResult.
        /// </summary>
        Task<Result<MfaActivationResult>> ActivateWithPhoneNumber(string phoneNumber, string factor);

        Task<Result<MfaActivationResult>> Deactivate(string factor);

        Task<Result<MfaVerificationResult>> VerifyWithActivationCode(string activationCode, string factor);
    }
}
