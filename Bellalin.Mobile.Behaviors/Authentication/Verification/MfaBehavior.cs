/*
 * Connects multi-factor authentication screens to the verification and account services, turning
 * each service result into a domain Result and announcing the outcome on the event bus. Every
 * public operation opens a cancellation token source from the provider, awaits one or two service
 * calls with its token, and disposes the source when the call ends. A service result counts as
 * successful only when its ResultData is non-null; otherwise its Error is mapped to a domain error
 * and returned instead. Activation and deactivation share one private routine that verifies the
 * factor under an operation-specific OAuth scope and then updates the stored MFA preference with
 * the access token that verification returned. Verifying with an activation code instead keeps
 * that token as the login authorization header.
 */
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Authentication.Account;
using Bellalin.Mobile.Services.Authentication.Account.Models;
using Bellalin.Mobile.Services.Authentication.Login;
using Bellalin.Mobile.Services.Authentication.Verification;
using Bellalin.Mobile.Services.Authentication.Verification.Models;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Authentication.Verification
{
    public class MfaBehavior : IMfaBehavior
    {
        /// <summary>
        /// Used only to keep the access token from a successful activation-code verification as the
        /// authorization header for later requests.
        /// </summary>
        private readonly IOAuthLoginService _loginService;
        private readonly IMfaVerificationService _verificationService;
        private readonly ISecurityAccountService _securityAccountService;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IServiceToDomainErrorMapper _serviceToDomainErrorMapper;
        /// <summary>
        /// Supplies the OAuth scope sent with each verification: one for enrolment, one for
        /// disenrolment and the password-reset scopes.
        /// </summary>
        private readonly OAuthConfiguration _oAuthConfiguration;
        private readonly ServerConfiguration _serverConfig;

        /// <summary>
        /// Returns the same constant on every read rather than a value from configuration.
        /// </summary>
        public int DefaultOtpQuietWindow
        {
            get { return 5; }
        }

        /// <summary>
        /// Set by property injection rather than through the constructor. Every operation publishes
        /// through it without a null check, so it must be assigned before any method here is
        /// called.
        /// </summary>
        [InjectInto]
        public IEventBusPublisher EventBusPublisher { get; set; }

        /// <summary>
        /// Stores each dependency as given, with no null checks, so a missing service only surfaces
        /// when an operation first uses it.
        /// </summary>
        public MfaBehavior(IOAuthLoginService loginService,
            IMfaVerificationService verificationService,
            ISecurityAccountService securityAccountService,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            IServiceToDomainErrorMapper serviceToDomainErrorMapper,
            OAuthConfiguration oAuthConfiguration,
            ServerConfiguration serverConfig)
        {
            _loginService = loginService;
            _verificationService = verificationService;
            _securityAccountService = securityAccountService;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serviceToDomainErrorMapper = serviceToDomainErrorMapper;
            _oAuthConfiguration = oAuthConfiguration;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// Reads the user's current MFA preference and contact detail. On success the published
        /// event carries the preference; on failure it carries the mapped domain error.
        /// </summary>
        public async Task<Result<GetMfaPreferenceResult>> GetMfaPreference()
        {
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(0))
            {
                var getMfaPreferenceServiceResult =
                    await _verificationService.GetMfaPreference(cancellationTokenSource.Token);

                Result<GetMfaPreferenceResult> getMfaPreferenceResult;

                // A non-null ResultData is the only success test, so the service's Error is read
                // only on this path's else branch.
                if (getMfaPreferenceServiceResult.ResultData != null)
                {
                    var getMfaPreference =
                        new GetMfaPreferenceResult(getMfaPreferenceServiceResult.ResultData.Preference,
                                                   getMfaPreferenceServiceResult.ResultData.FactorContactDetail);
                    getMfaPreferenceResult = new Result<GetMfaPreferenceResult>(getMfaPreference);
                    EventBusPublisher.PublishEvent(new GetMfaPreferenceSuccessEvent(getMfaPreferenceResult.ResultData.Preference));
                }
                else
                {
                    getMfaPreferenceResult =
                        new Result<GetMfaPreferenceResult>(
                            _serviceToDomainErrorMapper.MapServiceError(getMfaPreferenceServiceResult.Error));
                    EventBusPublisher.PublishEvent(new GetMfaPreferenceErrorEvent(getMfaPreferenceResult.Error));
                }

                return getMfaPreferenceResult;
            }
        }

        /// <summary>
        /// Asks the service to generate a factor sent to the given phone number. An empty or null
        /// number throws before any token source is created or the service is called.
        /// </summary>
        public async Task<Result<GenerateMfaFactorResult>> GenerateFactorForPhoneNumber(string phoneNumber)
        {
            Throw.IfNullOrEmpty(phoneNumber, "phoneNumber");

            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(0))
            {
                var generateMfaFactorServiceResult =
                    await _verificationService.GenerateMfaFactor(phoneNumber, cancellationTokenSource.Token);

                Result<GenerateMfaFactorResult> generateMfaFactorResult;

                if (generateMfaFactorServiceResult.ResultData != null)
                {
                    // Copies the service's status, OTP lifetime, remaining quiet window, generated
                    // flag and contact detail unchanged into the domain result.
                    generateMfaFactorResult = new Result<GenerateMfaFactorResult>(
                        new GenerateMfaFactorResult(
                            generateMfaFactorServiceResult.ResultData.Status,
                            generateMfaFactorServiceResult.ResultData.GenerateOtpLifetimeInSeconds,
                            generateMfaFactorServiceResult.ResultData.GenerateOtpQuietWindowRemaining,
                            generateMfaFactorServiceResult.ResultData.FactorGenerated,
                            generateMfaFactorServiceResult.ResultData.FactorContactDetail));
                    EventBusPublisher.PublishEvent(new GenerateFactorSuccessEvent());
                }
                else
                {
                    generateMfaFactorResult =
                        new Result<GenerateMfaFactorResult>(
                            _serviceToDomainErrorMapper.MapServiceError(generateMfaFactorServiceResult.Error));
                        EventBusPublisher.PublishEvent(new GenerateFactorErrorEvent(generateMfaFactorResult.Error));
                }

                return generateMfaFactorResult;
            }
        }

        /// <summary>
        /// Same flow as GenerateFactorForPhoneNumber, but calls the service overload that takes no
        /// phone number, so the caller supplies no destination and nothing is validated first.
        /// </summary>
        public async Task<Result<GenerateMfaFactorResult>> GenerateFactor()
        {
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(0))
            {
                var generateMfaFactorServiceResult =
                    await _verificationService.GenerateMfaFactor(cancellationTokenSource.Token);

                Result<GenerateMfaFactorResult> generateMfaFactorResult;

                if (generateMfaFactorServiceResult.ResultData != null)
                {
                    generateMfaFactorResult = new Result<GenerateMfaFactorResult>(
                        new GenerateMfaFactorResult(
                            generateMfaFactorServiceResult.ResultData.Status,
                            generateMfaFactorServiceResult.ResultData.GenerateOtpLifetimeInSeconds,
                            generateMfaFactorServiceResult.ResultData.GenerateOtpQuietWindowRemaining,
                            generateMfaFactorServiceResult.ResultData.FactorGenerated,
                            generateMfaFactorServiceResult.ResultData.FactorContactDetail));
                    EventBusPublisher.PublishEvent(new GenerateFactorSuccessEvent());
                }
                else
                {
                    generateMfaFactorResult =
                        new Result<GenerateMfaFactorResult>(
                            _serviceToDomainErrorMapper.MapServiceError(generateMfaFactorServiceResult.Error));
                        EventBusPublisher.PublishEvent(new GenerateFactorErrorEvent(generateMfaFactorResult.Error));
                }

                return generateMfaFactorResult;
            }
        }

        /// <summary>
        /// Factor is checked before phone number, so when both are empty the exception names the
        /// factor. Activation records MobilePhone as the preference with this number as its contact
        /// detail, verified under the enrolment scope.
        /// </summary>
        public async Task<Result<MfaActivationResult>> ActivateWithPhoneNumber(string phoneNumber, string factor)
        {
            Throw.IfNullOrEmpty(factor, "factor");
            Throw.IfNullOrEmpty(phoneNumber, "phoneNumber");

            return  await VerifyAndUpdateMfaPreference(factor, 
                                                        MfaPreference.MobilePhone, 
                                                        phoneNumber,
                                                        _oAuthConfiguration.MfaEnrolScope);
        }

        /// <summary>
        /// Deactivation verifies under the disenrolment scope and sets the preference to Disabled
        /// with a null contact detail. A successful update still reports
        /// MfaActivationStatus.Activated, because the shared routine does not distinguish the two
        /// directions.
        /// </summary>
        public async Task<Result<MfaActivationResult>> Deactivate(string factor)
        {
            Throw.IfNullOrEmpty(factor, "factor");

            return await VerifyAndUpdateMfaPreference(factor, 
                                                MfaPreference.Disabled, 
                                                null,
                                                _oAuthConfiguration.MfaDisenrolScope);
        }

        /// <summary>
        /// Verifies a factor together with an activation code under the password-reset scopes. Only
        /// the factor is checked here; the activation code is passed to the service as it is.
        /// </summary>
        public async Task<Result<MfaVerificationResult>> VerifyWithActivationCode(string activationCode, string factor)
        {
            Throw.IfNullOrEmpty(factor, "factor");

            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(0))
            {
                var verifyMfaFactorResult =
                    await _verificationService.VerifyMfaFactor(factor,
                                                               _oAuthConfiguration.MfaPasswordResetScopes,
                                                               cancellationTokenSource.Token,
                                                               activationCode);
                Result<MfaVerificationResult> mfaVerificationResult;

                if (verifyMfaFactorResult.ResultData != null)
                {
                    // The verification status is returned whatever its value, so callers must
                    // inspect it: a non-null ResultData alone does not mean the factor was
                    // accepted.
                    mfaVerificationResult =
                        new Result<MfaVerificationResult>(new MfaVerificationResult(verifyMfaFactorResult.ResultData.Status));

                    // Only a Verified status stores the returned access token and publishes
                    // success. Any other status returns with no event published and the
                    // authorization header unchanged.
                    if (verifyMfaFactorResult.ResultData.Status == MfaFactorVerificationStatus.Verified)
                    {
                        _loginService.StoreAuthorizationHeader(verifyMfaFactorResult.ResultData.AccessToken);
                        EventBusPublisher.PublishEvent(new VerifyFactorSuccessEvent());
                    }
                }
                else
                {
                    mfaVerificationResult =
                        new Result<MfaVerificationResult>(
                            _serviceToDomainErrorMapper.MapServiceError(verifyMfaFactorResult.Error));
                    EventBusPublisher.PublishEvent(new VerifyFactorErrorEvent(mfaVerificationResult.Error));
                }

                return mfaVerificationResult;
            }
        }

        /// <summary>
        /// Shared by activation and deactivation. The factor is verified first without an
        /// activation code, and only a Verified result leads to the preference update. Both service
        /// calls run under the same token source, so cancelling it stops either step.
        /// </summary>
        private async Task<Result<MfaActivationResult>> VerifyAndUpdateMfaPreference(string factor, 
                                                                                     MfaPreference preference, 
                                                                                     string contactDetail,
                                                                                     string scopes)
        {
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(0))
            {
                var verifyMfaFactorResult =
                    await _verificationService.VerifyMfaFactor(factor, scopes, cancellationTokenSource.Token, null);

                Result<MfaActivationResult> mfaActivationResult;

                if (verifyMfaFactorResult.ResultData != null)
                {
                    switch (verifyMfaFactorResult.ResultData.Status)
                    {
                        // The verification success event is published before the preference
                        // update, so listeners see it even when the update that follows fails.
                        case MfaFactorVerificationStatus.Verified:
                            EventBusPublisher.PublishEvent(new VerifyFactorSuccessEvent());

                            // The access token from verification authorizes this update and is not
                            // stored, unlike in VerifyWithActivationCode.
                            var updateMfaPreferenceResult =
                                await _securityAccountService.UpdateMfaPreference(preference,
                                                                                  contactDetail,
                                                                                  verifyMfaFactorResult.ResultData.AccessToken,
                                                                                  cancellationTokenSource.Token);


                            if (updateMfaPreferenceResult.ResultData != null)
                            {
                                // Only Updated becomes Activated and publishes the update success
                                // event. Any other update status is reported as
                                // PreferenceAlreadySet with no event.
                                if (updateMfaPreferenceResult.ResultData.Status == UpdateMfaPreferenceStatus.Updated)
                                {
                                    mfaActivationResult =
                                        new Result<MfaActivationResult>(new MfaActivationResult(MfaActivationStatus.Activated));
                                    EventBusPublisher.PublishEvent(new UpdateMfaPreferenceSuccessEvent());
                                }
                                else
                                {
                                    mfaActivationResult = 
                                        new Result<MfaActivationResult>(new MfaActivationResult(MfaActivationStatus.PreferenceAlreadySet));
                                }
                            }
                            else
                            {
                                // The update failed at the service level, so the mapped error is
                                // returned even though verification succeeded, and only the update
                                // error event is published.
                                mfaActivationResult = 
                                    new Result<MfaActivationResult>(_serviceToDomainErrorMapper.MapServiceError(updateMfaPreferenceResult.Error));
                                EventBusPublisher.PublishEvent(new UpdateMfaPreferenceErrorEvent(mfaActivationResult.Error));
                            }
                        
                            break;
                        // Locked and every other verification status are returned as results
                        // rather than errors, and neither publishes an event.
                        case MfaFactorVerificationStatus.Locked:
                            mfaActivationResult =
                                new Result<MfaActivationResult>(new MfaActivationResult(MfaActivationStatus.Locked));
                            break;
                        default:
                            mfaActivationResult =
                                new Result<MfaActivationResult>(new MfaActivationResult(MfaActivationStatus.Failed));
                            break;
                    }
                }
                else
                {
                    // When verification itself returns no data, the update is never attempted and
                    // the verification error event carries the mapped error.
                    mfaActivationResult = new Result<MfaActivationResult>(
                        _serviceToDomainErrorMapper.MapServiceError(verifyMfaFactorResult.Error));
                    EventBusPublisher.PublishEvent(new VerifyFactorErrorEvent(mfaActivationResult.Error));
                }

                return mfaActivationResult;
            }
        }

    }
}
