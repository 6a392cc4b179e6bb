/*
 * Runs the app's login flows (password, MFA code, biometrics, and login after an MFA password
 * reset) against an OAuth login service, and keeps the user's biometric-login preference. Each
 * login method publishes a stage event and calls the service, usually under a cancellation token
 * bound to a configured timeout. It then passes the service result to HandleLoginResponse, which
 * stores user and refresh-token state, publishes a success, MFA-required or error event, and
 * returns the error code that the caller wraps in an OAuthAuthenticationResult. The MFA-code flow
 * takes its username and device id from the stored AppUser, which UserLogin writes first.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Authentication.Login.Converter;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Biometrics;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Login;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.Authentication.Login;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Authentication.TrustDevice;
using Bellalin.Mobile.Services.Authentication.TrustDevice.Models;

namespace Bellalin.Mobile.Behaviors.Authentication
{
    public class OAuthAccountBehavior : IOAuthAccountBehavior
    {
        private readonly IEventBusPublisher _eventBusPublisher;

        private readonly IOAuthLoginService _oAuthLoginService;

        private readonly ITrustedDeviceService _trustedDeviceService;

        private readonly IBasicRepository<AppUser> _userRepository;

        private readonly IBasicRepository<UserDecisions> _userDecisionsRepository;

        private readonly IBasicRepository<RefreshToken> _refreshTokenRepository;

        private readonly ILoginProcessErrorConverter _errorConverter;

        /// <summary>
        /// Supplies the Api timeouts, in seconds, used to build every cancellation token source
        /// here.
        /// </summary>
        private readonly ServerConfiguration _serverConfig;

        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;

        public OAuthAccountBehavior(IEventBusPublisher eventBusPublisher, IOAuthLoginService oAuthLoginService, ITrustedDeviceService trustedDeviceService,
            IBasicRepository<AppUser> userRepository, ILoginProcessErrorConverter errorConverter, ServerConfiguration serverConfig,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider, IBasicRepository<UserDecisions> userDecisionsRepository,
            IBasicRepository<RefreshToken> refreshToken)
        {
            _eventBusPublisher = eventBusPublisher;
            _oAuthLoginService = oAuthLoginService;
            _trustedDeviceService = trustedDeviceService;
            _userRepository = userRepository;
            _refreshTokenRepository = refreshToken;
            _errorConverter = errorConverter;
            _serverConfig = serverConfig;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _userDecisionsRepository = userDecisionsRepository;
        }
        
        /// <summary>
        /// The username is trimmed once, so " agent1 " becomes "agent1" before it is sent to the
        /// service, stored on AppUser and written to RegisteredUser.
        /// </summary>
        public async Task<OAuthAuthenticationResult> UserLogin(string username, string password)
        {
            Logger.Log("Starting credentials login...");
            var sanitisedUsername = username.Trim();
            _eventBusPublisher.PublishEvent(new LoginProcessStageChangedEvent(LoginProcessStage.LoggingIn));
            // The trimmed username is stored before the server call, so it persists even when
            // login fails. If the update fails, the stored user is read back for its device id.
            var user = await StoreAppUserDetails(sanitisedUsername) ?? await GetAppUserDetails();
            // Built from AuthenticationTimeoutSeconds and disposed when the block exits, after the
            // response has been handled.
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.AuthenticationTimeoutSeconds))
            {
                var authResult = await _oAuthLoginService.Login(sanitisedUsername, password, user.DeviceId, cancellationTokenSource.Token);
                // Passing the username lets HandleLoginResponse write RegisteredUser on a
                // successful login or on invalid credentials.
                var error = await HandleLoginResponse(authResult, AuthenticationMethod.FieldAgentPassword, sanitisedUsername);
                // With no ResultData the status falls back to Error and the refresh token to null,
                // while the error converted from the service error is still returned.
                var authStatus = authResult.ResultData?.Status ?? AuthenticationStatus.Error;
                return new OAuthAuthenticationResult(authStatus, authResult.ResultData?.RefreshToken)
                {
                    LoginProcessError = error, AuthenticationMethod = AuthenticationMethod.FieldAgentPassword,
                };
            }
        }

        /// <summary>
        /// The username and device id come from the stored AppUser, not from parameters. Trusting
        /// the device is only tried when it was requested and the MFA step succeeded.
        /// </summary>
        public async Task<OAuthAuthenticationResult> UserLoginWithMfaCode (string mfaCode, bool trustDevice)
        {
            Logger.Log("Starting mfa code login...");
            var error = LoginProcessError.None;
            _eventBusPublisher.PublishEvent(new LoginProcessStageChangedEvent(LoginProcessStage.VerifyingMfaCode));
            var user = await GetAppUserDetails();
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.AuthenticationTimeoutSeconds))
            {
                var authResult = await _oAuthLoginService.LoginWithMfaCode(user.Username, mfaCode, user.DeviceId, cancellationTokenSource.Token);
                ServiceResult<AddTrustedDeviceServiceResult> trustDeviceResult = null;
                // The null-conditional makes a missing ResultData count as not successful, so no
                // trust call is made.
                if (trustDevice && authResult.ResultData?.Status == AuthenticationStatus.AuthenticationSuccessful)
                {
                    // The trust call gets its own token source with DefaultTimeoutSeconds,
                    // separate from the authentication timeout.
                    using (var trustDeviceTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
                    {
                        trustDeviceResult = await _trustedDeviceService.AddTrustedDevice(trustDeviceTokenSource.Token);
                        // A null ResultData marks the trust request as failed, and the trust token
                        // is then left unchanged.
                        if (trustDeviceResult.ResultData != null)
                        {
                            _trustedDeviceService.UpdateTrustToken(trustDeviceResult.ResultData.TrustToken);
                        }
                    }
                }
                // trustDeviceResult is passed on so that the LoginSuccessEvent can report a failed
                // trust attempt.
                error = await HandleLoginResponse(authResult, AuthenticationMethod.Mfa, user.Username, trustDeviceResult);
                var authStatus = authResult.ResultData?.Status ?? AuthenticationStatus.Error;
                // DidTrustDeviceFail is true whenever trust was requested and no trust data came
                // back. This includes an MFA failure where AddTrustedDevice was never called and
                // trustDeviceResult stayed null.
                return new OAuthAuthenticationResult(authStatus, authResult.ResultData?.RefreshToken)
                {
                    LoginProcessError = error,
                    AuthenticationMethod = AuthenticationMethod.Mfa,
                    DidTrustDeviceFail = trustDevice && trustDeviceResult?.ResultData == null
                };
            }
        }

        /// <summary>
        /// No token source is made here: the service receives the timeout in seconds plus a
        /// callback that publishes the VerifyingBiometricSignature stage, and when that callback
        /// runs is up to the service.
        /// </summary>
        public async Task<OAuthAuthenticationResult> UserLoginBiometrics()
        {
            Logger.Log("Starting biometric login...");
            var user = await GetAppUserDetails();
            var authResult = await _oAuthLoginService.Login(user.DeviceId, _serverConfig.Api.AuthenticationTimeoutSeconds, () => _eventBusPublisher.PublishEvent(new LoginProcessStageChangedEvent(LoginProcessStage.VerifyingBiometricSignature)));
            // No username is passed, so this flow never touches RegisteredUser on success or on
            // invalid credentials.
            var error = await HandleLoginResponse(authResult, AuthenticationMethod.Biometrics);
            var authStatus = authResult.ResultData?.Status ?? AuthenticationStatus.Error;
            return new OAuthAuthenticationResult(authStatus, authResult.ResultData?.RefreshToken)
            {
                LoginProcessError = error,
                AuthenticationMethod = AuthenticationMethod.Biometrics
            };
        }

        /// <summary>
        /// Sends only the username and the stored device id, and uses DefaultTimeoutSeconds rather
        /// than AuthenticationTimeoutSeconds.
        /// </summary>
        public async Task<OAuthAuthenticationResult> UserLoginAfterMfaPasswordReset(string username)
        {
            Logger.Log("Starting login after mfa password reset...");
            var sanitisedUsername = username.Trim();
            _eventBusPublisher.PublishEvent(new LoginProcessStageChangedEvent(LoginProcessStage.LoggingIn));
            var user = await GetAppUserDetails();
            using (var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
            {
                var authResult = await _oAuthLoginService.Login(sanitisedUsername, user.DeviceId, cancellationTokenSource.Token);
                var error = await HandleLoginResponse(authResult, AuthenticationMethod.MfaPasswordReset, sanitisedUsername);
                var authStatus = authResult?.ResultData?.Status ?? AuthenticationStatus.Error;
                return new OAuthAuthenticationResult(authStatus, authResult?.ResultData?.RefreshToken)
                {
                    LoginProcessError = error, AuthenticationMethod = AuthenticationMethod.MfaPasswordReset,
                };
            }
        }

        /// <summary>
        /// Reports a biometric lockout by publishing the error event alone, without calling the
        /// login service.
        /// </summary>
        public void BiometricsReportLockedOutError()
        {
            _eventBusPublisher.PublishEvent(new LoginProcessErrorEvent(LoginProcessError.BiometricId_Locked_Out, AuthenticationMethod.Biometrics));
        }

        public async Task EnableBiometrics(string refreshToken)
        {
            // The call is awaited until it completes. The
            // preference is recorded only if enabling returned no error.
            var result = await _oAuthLoginService.EnableBiometricLogin(refreshToken);
            if (result.Error == null)
            {
                var decision = await _userDecisionsRepository.Get<UserDecisions>();
                decision.BiometricsLoginPreference = BiometricsLoginPreference.Activate;
                await _userDecisionsRepository.Update(decision);
            }
        }

        /// <summary>
        /// With clearUserPreference false the stored preference is set to Activate instead of
        /// NotActivate, even though biometric login itself is disabled on the service.
        /// </summary>
        public async Task DisableBiometrics(bool clearUserPreference = true)
        {
            _oAuthLoginService.DisableBiometricLogin();
            var decision = await _userDecisionsRepository.Get<UserDecisions>();
            decision.BiometricsLoginPreference = clearUserPreference ? BiometricsLoginPreference.NotActivate : BiometricsLoginPreference.Activate;
            await _userDecisionsRepository.Update(decision);
        }

        public BiometricStatus GetBiometricsStatus() => _oAuthLoginService.GetBiometricStatus();

        /// <summary>
        /// True only while the stored preference is None. EnableBiometrics, on success, and
        /// DisableBiometrics replace it with Activate or NotActivate.
        /// </summary>
        public async Task<bool> ShouldRequestBiometricsPreference()
        {
            var decisions = await _userDecisionsRepository.Get<UserDecisions>();
            return decisions.BiometricsLoginPreference == BiometricsLoginPreference.None;
        }

        /// <summary>
        /// Returns LoginProcessError.None for a successful login and for a required MFA step. Every
        /// other outcome publishes a LoginProcessErrorEvent carrying the same error it returns.
        /// </summary>
        private async Task<LoginProcessError> HandleLoginResponse(ServiceResult<OAuthAuthenticationResult> result, AuthenticationMethod method,
            string username = null, ServiceResult<AddTrustedDeviceServiceResult> trustDeviceResult = null)
        {
            var error = LoginProcessError.None;

            // A null ResultData means the call itself failed, so the error is converted from
            // result.Error instead of from a status.
            if (result.ResultData != null)
            {
                switch (result.ResultData.Status)
                {
                    case AuthenticationStatus.AuthenticationSuccessful:
                        Logger.Log("Login success");
                        // Only flows that pass a username mark the RegisteredUser as verified.
                        if (username != null)
                        {
                            await StoreRegisteredUserDetails(username, true);
                        }

                        // The refresh token is written before LoginSuccessEvent is published.
                        await _refreshTokenRepository.Update(new RefreshToken
                                                     {
                                                         Token = result.ResultData.RefreshToken,
                                                     });

                        // The trust step counts as failed only when it was attempted and returned
                        // no data. A password login passes null here and yields false.
                        var trustDeviceFailed = trustDeviceResult != null && trustDeviceResult.ResultData == null;
                        _eventBusPublisher.PublishEvent(new LoginSuccessEvent(method, trustDeviceFailed,
                                                                              result.ResultData.IsRefreshTokenStored));
                        break;
                    // During MFA-code login an MfaRequired status does not prompt again; it falls
                    // through to the default branch and is converted to an error.
                    case AuthenticationStatus.MfaRequired when method != AuthenticationMethod.Mfa:
                        Logger.Log("MFA login required");
                        _eventBusPublisher.PublishEvent(new LoginMfaRequiredEvent());
                        break;
                    // Stores the username but marks the RegisteredUser as unverified.
                    case AuthenticationStatus.CredentialsInvalid:
                        if (username != null)
                        {
                            await StoreRegisteredUserDetails(username, false);
                        }

                        error = _errorConverter.Convert(result.ResultData.Status);
                        _eventBusPublisher.PublishEvent(new LoginProcessErrorEvent(error, method));
                        break;
                    case AuthenticationStatus.DeviceLockout:
                    case AuthenticationStatus.UserLockout:
                        error = _errorConverter.Convert(result.ResultData.Status);
                        _eventBusPublisher.PublishEvent(new LoginProcessErrorEvent(error, method));
                        break;
                    // Expired credentials map straight to DeviceUrlExpired, bypassing the
                    // converter.
                    case AuthenticationStatus.CredentialsExpired:
                        error = LoginProcessError.DeviceUrlExpired;
                        _eventBusPublisher.PublishEvent(new LoginProcessErrorEvent(error, method));
                        break;
                    default:
                        Logger.Log("Login error");
                        error = _errorConverter.Convert(result.ResultData.Status);
                        // For biometric logins an invalid-mapping error is reported as plain
                        // BiometricId_Invalid; other methods keep the mapping error.
                        if (error == LoginProcessError.BiometricId_Invalid_Mapping &&
                            method == AuthenticationMethod.Biometrics)
                        {
                            error = LoginProcessError.BiometricId_Invalid;
                        }
                        _eventBusPublisher.PublishEvent(new LoginProcessErrorEvent(error, method));
                        break;
                }
            }
            else
            {
                Logger.Log("Login failed");
                error = _errorConverter.Convert(result.Error);
                _eventBusPublisher.PublishEvent(new LoginProcessErrorEvent(error, method));
            }

            return error;
        }

        /// <summary>
        /// Reads the RegisteredUser record through the AppUser repository, then overwrites its
        /// username and verification flag.
        /// </summary>
        private async Task StoreRegisteredUserDetails(string username, bool isVerified)
        {
            var user = await _userRepository.Get<RegisteredUser>();
            user.Username = username;
            user.IsVerified = isVerified;
            await _userRepository.Update(user);
        }

        /// <summary>
        /// The boolean returned by Update decides the result: the updated user on success, null
        /// otherwise.
        /// </summary>
        private async Task<AppUser> StoreAppUserDetails(string username)
        {
            var user = await _userRepository.Get<AppUser>();
            user.Username = username;
            return await _userRepository.Update(user) ? user : null;
        }

        private async Task<AppUser> GetAppUserDetails()
        {
            return await _userRepository.Get<AppUser>();
        }
    }
}
