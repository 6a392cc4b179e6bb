/*
 * Signs a user in against an OAuth token endpoint by four routes: username and password, username
 * and an MFA code, a refresh token kept in user-presence secure storage, and a username-only
 * request. Each login method builds a request model, posts it to the configured token endpoint,
 * passes the reply and a list of accepted status codes to the response processor, and converts the
 * parsed body into a ServiceResult whose status decides what is kept afterwards. The access token
 * is kept as a shared "Bearer" Authorization header in the header store, which
 * IsAccessTokenExpired reads back later. The refresh token is kept under one fixed secure-storage
 * item, which GetBiometricStatus checks and the token login reads. It is written only after a
 * successful login, so a token login works only after such a login has stored one. Each login
 * method turns a caught exception into an error result instead of throwing, and tags its
 * performance tracker with either the error tag or the final status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Crypto.Key;
using Bellalin.Mobile.Components.Data.Secure;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Services.Authentication.Models;
using Bellalin.Mobile.Services.Authentication.TrustDevice;
using Bellalin.Mobile.Services.Errors;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using ICancellationTokenSourceProvider = Bellalin.Mobile.Application.Support.Threading.ICancellationTokenSourceProvider;
using IDateTimeProvider = Bellalin.Mobile.Application.Support.Date.IDateTimeProvider;
using System.IdentityModel.Tokens.Jwt;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Biometrics;
using Bellalin.Mobile.Repositories;
using Exception = System.Exception;

namespace Bellalin.Mobile.Services.Authentication.Login
{
    /// <summary>
    /// Keeps no mutable state of its own; everything that must outlive a call lives in the header
    /// store and in secure storage.
    /// </summary>
    public class OAuthLoginService : IOAuthLoginService
    {
        #region Constants
        private const string OAuthLoginServiceDiagnosticsName = "OAuthLoginService";
        /// <summary>
        /// Secure-storage item that holds the refresh token. Whether it exists is what separates
        /// Configurable from the fall-through status in GetBiometricStatus, and
        /// EnableBiometricLogin, DisableBiometricLogin and the token login all use this same name.
        /// </summary>
        private const string RefreshTokenItemName = "OAuthLoginServiceRefreshToken";
        /// <summary>
        /// Item the trust token is read from before password and token logins; this class only
        /// reads it, and new trust tokens are handed to the trusted device service.
        /// </summary>
        private const string TrustTokenItemName = "TrustedDeviceServiceTrustToken";

        private const string OAuthLoginWithPasswordOperationDiagnosticsName = "OAuthLoginWithPassword";
        private const string OAuthLoginWithMfaFactorOperationDiagnosticsName = "OAuthLoginWithMfaFactor";
        private const string OAuthLoginWithTokenOperationDiagnosticsName = "OAuthLoginWithToken";
        private const string OAuthSilentLoginOperationDiagnosticsName = "OAuthSilentLogin";
        /// <summary>
        /// Key under which each login records either the error tag or the status name, for example
        /// "MfaRequired".
        /// </summary>
        private const string OAuthAuthenticationResultDiagnosticsMetaDataKey = "OAuthAuthenticationResult";

        /// <summary>
        /// The header name and scheme are used both when the token is written in
        /// StoreAuthorizationHeader and when it is parsed back in IsAccessTokenExpired, so changing
        /// one side alone stops the expiry check from finding or reading the token.
        /// </summary>
        private const string AuthorizationHeaderName = "Authorization";
        private const string AuthorizationHeaderScheme = "Bearer";
        /// <summary>
        /// Grant type for the refresh-token route, sent as a raw string; the other routes take
        /// their grant type from OAuthGrantType.
        /// </summary>
        private const string TokenGrantType = "refresh_token";
        #endregion

        #region Private Fields

        private readonly ISecureStorage _secureStorage;
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpResponseProcessor _httpResponseProcessor;
        /// <summary>
        /// Shared header store. The access token written here after MfaRequired or Success is what
        /// IsAccessTokenExpired inspects.
        /// </summary>
        private readonly IHttpHeaderStore _httpHeaderStore;
        /// <summary>
        /// Used for both parsed responses and caught exceptions, so each login method ends with a
        /// ServiceResult either way.
        /// </summary>
        private readonly IRestServiceResultFactory<OAuthAuthenticationResponse, OAuthAuthenticationResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly OAuthConfiguration _oAuthConfiguration;
        private readonly ICrypto _crypto;
        private readonly IBasicRepository<UserDecisions> _userDecisionsRepository;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IDateTimeProvider _dateTimeProvider;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ITrustedDeviceService _trustedDeviceService;

        #endregion

        #region Constructors

        public OAuthLoginService(ISecureStorage secureStorage,
                                 IHttpConnection httpConnection,
                                 IHttpRequestFactory httpRequestFactory,
                                 IHttpResponseProcessor httpResponseProcessor,
                                 IHttpHeaderStore httpHeaderStore,
                                 IRestServiceResultFactory<OAuthAuthenticationResponse, OAuthAuthenticationResult> resultFactory,
                                 IDiagnosticsTracker diagnosticsTracker,
                                 ICrypto crypto,
                                 OAuthConfiguration oAuthConfiguration,
                                 IBasicRepository<UserDecisions> userDecisionsRepository,
                                 ICancellationTokenSourceProvider cancellationTokenSourceProvider,
                                 IDateTimeProvider dateTimeProvider,
                                 IDeviceInfo deviceInfo,
                                 ITrustedDeviceService trustedDeviceService)
        {
            _secureStorage = secureStorage;
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _httpResponseProcessor = httpResponseProcessor;
            _httpHeaderStore = httpHeaderStore;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _crypto = crypto;
            _oAuthConfiguration = oAuthConfiguration;
            _userDecisionsRepository = userDecisionsRepository;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _dateTimeProvider = dateTimeProvider;
            _deviceInfo = deviceInfo;
            _trustedDeviceService = trustedDeviceService;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Checks the storage conditions in priority order: locked, then unavailable, then not
        /// operational, then no refresh token stored. The first check that matches sets the status.
        /// For example, storage that is unlocked, available and operational with no token gives
        /// Configurable, while the same storage with a token already stored matches no check.
        /// </summary>
        public BiometricStatus GetBiometricStatus()
        {
            // Default status, kept when no check matches, which is the case when working storage
            // already holds a refresh token.
            var status = BiometricStatus.UnknownError;
            if (_secureStorage.IsUserPresenceStorageLocked)
            {
                status = BiometricStatus.SecurityStorageLockOut;
            }
            else if (!_secureStorage.IsUserPresenceStorageAvailable)
            {
                status = BiometricStatus.NotAvailable;
            }
            else if (!_secureStorage.IsUserPresenceStorageOperational)
            {
                status = BiometricStatus.FailedConfiguration;
            }
            else if (!_secureStorage.IsItemStored(RefreshTokenItemName))
            {
                status = BiometricStatus.Configurable;
            }

            Logger.Log($"Biometric Status is {status}", nameof(GetBiometricStatus));
            return status;
        }

        /// <summary>
        /// Password login. The stored trust token is sent with the credentials. MfaRequired keeps
        /// only the access token for the following MFA step. Success also passes the new trust
        /// token on and may store the refresh token for later token logins.
        /// </summary>
        public async Task<ServiceResult<OAuthAuthenticationResult>> Login(string username,
                                                                          string password,
                                                                          string deviceId,
                                                                          CancellationToken token)
        {
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(OAuthLoginServiceDiagnosticsName, OAuthLoginWithPasswordOperationDiagnosticsName))
            {
                // LoadTrustToken catches read failures and returns an empty string, so a storage
                // error sends an empty trust token instead of aborting the login.
                string trustToken = await LoadTrustToken();

                OAuthPasswordLoginRequest request = new OAuthPasswordLoginRequest(OAuthGrantType.Password,
                                                                                  _oAuthConfiguration.Scopes,
                                                                                  username,
                                                                                  password,
                                                                                  _oAuthConfiguration.ClientId,
                                                                                  _oAuthConfiguration.AccessDefinition,
                                                                                  _crypto.GenerateSha256Base64Hash(deviceId),
                                                                                  _deviceInfo.DeviceName,
                                                                                  _deviceInfo.TrustedDeviceId,
                                                                                  trustToken);

                HttpRequestMessage httpRequest = _httpRequestFactory.Create(_oAuthConfiguration.TokenEndpoint, HttpMethod.Post, request);

                ServiceResult<OAuthAuthenticationResult> authenticationResult;

                // The try covers sending, processing and the follow-up storage steps, so a failure
                // in any of them, including in EnableBiometricLogin, replaces the whole result
                // with a converted exception.
                try
                {
                    // Besides every success code, Forbidden, NotFound and Unauthorized are listed
                    // as accepted in the processing rules, so replies with these codes go through
                    // the same conversion path as successful ones.
                    List<HttpStatusCode> acceptedResponseCodes = new List<HttpStatusCode>();
                    acceptedResponseCodes.AddRange(HttpStatusCodeGroups.AllSuccessCodes);
                    acceptedResponseCodes.Add(HttpStatusCode.Forbidden);
                    acceptedResponseCodes.Add(HttpStatusCode.NotFound);
                    acceptedResponseCodes.Add(HttpStatusCode.Unauthorized);

                    HttpResponseMessage httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, token);

                    var response = await _httpResponseProcessor.ProcessResponse<OAuthAuthenticationResponse>(httpResponse,
                                                                                 new HttpResponseProcessingRules(acceptedResponseCodes));

                    authenticationResult = _resultFactory.Convert(response);

                    switch (authenticationResult.ResultData.Status)
                    {
                        // The access token is kept even though the login is not finished.
                        // LoginWithMfaCode later reads it through IsAccessTokenExpired to tell an
                        // expired MFA step from a wrong code.
                        case AuthenticationStatus.MfaRequired:
                            StoreAuthorizationHeader(response.AccessToken);
                            break;
                        case AuthenticationStatus.Success:
                            StoreAuthorizationHeader(response.AccessToken);
                            _trustedDeviceService.UpdateTrustToken(response.TrustToken);
                            var bioState = GetBiometricStatus();
                            var userDecisions = await _userDecisionsRepository.Get<UserDecisions>();
                            // The refresh token is saved only while the user's preference is still
                            // Pending and the storage reports UnknownError or Configurable. For
                            // example, a SecurityStorageLockOut status or a non-Pending preference
                            // skips the save, and IsRefreshTokenStored keeps the value the factory
                            // gave it.
                            if (userDecisions.BiometricsLoginPreference == BiometricsLoginPreference.Pending && (bioState == BiometricStatus.UnknownError || bioState == BiometricStatus.Configurable))
                            {
                                ServiceResult biometricReponse = await EnableBiometricLogin(response.RefreshToken);
                                // True when the returned result carries no error; the
                                // null-conditional also counts a null result as stored.
                                authenticationResult.ResultData.IsRefreshTokenStored = biometricReponse?.Error == null;
                            }
                            break;
                    }

                    httpRequest.Dispose();
                    httpResponse.Dispose();
                }
                catch (Exception ex)
                {
                    authenticationResult = _resultFactory.Convert(ex);
                }

                // Records the error tag when there is an error, otherwise the status name, so each
                // outcome appears in the diagnostics under one key.
                performanceTracker.AddMetadata(OAuthAuthenticationResultDiagnosticsMetaDataKey, authenticationResult.Error != null ? authenticationResult.Error.ErrorTag : authenticationResult.ResultData.Status.ToString());

                return authenticationResult;
            }
        }

        /// <summary>
        /// MFA step of the password login. It sends the username and code with the MfaPassword
        /// grant and no trust token, and accepts the AccountLocked status in addition to the codes
        /// the password route accepts.
        /// </summary>
        public async Task<ServiceResult<OAuthAuthenticationResult>> LoginWithMfaCode(string username,
                                                                                     string mfaCode,
                                                                                     string deviceId,
                                                                                     CancellationToken token)
        {
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(OAuthLoginServiceDiagnosticsName, OAuthLoginWithMfaFactorOperationDiagnosticsName))
            {
                OAuthMfaCodeLoginRequest request = new OAuthMfaCodeLoginRequest(OAuthGrantType.MfaPassword,
                                                                                username,
                                                                                mfaCode,
                                                                                _oAuthConfiguration.ClientId,
                                                                                _oAuthConfiguration.AccessDefinition,
                                                                                _crypto.GenerateSha256Base64Hash(deviceId));

                HttpRequestMessage httpRequest = _httpRequestFactory.Create(_oAuthConfiguration.TokenEndpoint, HttpMethod.Post, request);

                ServiceResult<OAuthAuthenticationResult> authenticationResult;

                try
                {
                    List<HttpStatusCode> acceptedResponseCodes = new List<HttpStatusCode>();
                    acceptedResponseCodes.AddRange(HttpStatusCodeGroups.AllSuccessCodes);
                    acceptedResponseCodes.Add(HttpStatusCode.Forbidden);
                    acceptedResponseCodes.Add(HttpStatusCode.NotFound);
                    acceptedResponseCodes.Add(HttpStatusCode.Unauthorized);
                    // Custom locked-account status, listed as accepted only on this route.
                    acceptedResponseCodes.Add(AuthenticationHttpStatusCodes.AccountLocked);

                    HttpResponseMessage httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, token);

                    var response = await _httpResponseProcessor.ProcessResponse<OAuthAuthenticationResponse>(httpResponse, new HttpResponseProcessingRules(acceptedResponseCodes));

                    authenticationResult = _resultFactory.Convert(response);

                    // An InvalidOAuthCredentials reply is relabelled when the bearer token stored
                    // at the MfaRequired step has run out. For example, with ValidTo at 10:00 UTC,
                    // a check at 10:05 gives MfaLoginTokenExpired, while a check at 09:59 keeps
                    // InvalidOAuthCredentials. If no readable single header exists, the check
                    // returns false and the status is kept.
                    if (authenticationResult.ResultData.Status == AuthenticationStatus.InvalidOAuthCredentials && IsAccessTokenExpired())
                    {
                        authenticationResult.ResultData.Status = AuthenticationStatus.MfaLoginTokenExpired;
                    }

                    // On success only the access token and, under the same Pending rule as
                    // password login, the refresh token are stored; no new trust token is passed
                    // on here.
                    if (authenticationResult.ResultData.Status == AuthenticationStatus.Success)
                    {
                        StoreAuthorizationHeader(response.AccessToken);
                        var bioState = GetBiometricStatus();
                        var userDecisions = await _userDecisionsRepository.Get<UserDecisions>();
                        if (userDecisions.BiometricsLoginPreference == BiometricsLoginPreference.Pending && (bioState == BiometricStatus.UnknownError || bioState == BiometricStatus.Configurable))
                        {
                            ServiceResult biometricResponse = await EnableBiometricLogin(response.RefreshToken);
                            authenticationResult.ResultData.IsRefreshTokenStored = biometricResponse?.Error == null;
                        }
                    }

                    httpRequest.Dispose();
                    httpResponse.Dispose();
                }
                catch (Exception ex)
                {
                    authenticationResult = _resultFactory.Convert(ex);
                }

                performanceTracker.AddMetadata(OAuthAuthenticationResultDiagnosticsMetaDataKey, authenticationResult.Error != null ? authenticationResult.Error.ErrorTag : authenticationResult.ResultData.Status.ToString());

                return authenticationResult;
            }
        }

        /// <summary>
        /// Token (biometric) login. It reads the refresh token from hardware-level secure storage
        /// and, if one is found, exchanges it at the token endpoint under a timeout built from
        /// timeoutSeconds instead of a caller-supplied cancellation token. A null token ends the
        /// call with UserCancelledBiometrics without any network request.
        /// </summary>
        public async Task<ServiceResult<OAuthAuthenticationResult>> Login(string deviceId,
                                                                          int timeoutSeconds,
                                                                          Action updateProgressToLoggingInAction)
        {
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(OAuthLoginServiceDiagnosticsName, OAuthLoginWithTokenOperationDiagnosticsName))
            {
                ServiceResult<OAuthAuthenticationResult> authenticationResult;

                try
                {
                    // An exception thrown by this read is caught below and converted into an error
                    // result like any request failure.
                    var refreshToken = await _secureStorage.Get<string>(RefreshTokenItemName, KeySecurityLevel.SecureHardware);

                    if (refreshToken != null)
                    {
                        // The progress callback runs only once a refresh token has been obtained,
                        // just before the trust token is loaded and the request is sent; it is
                        // skipped when the callback is null.
                        updateProgressToLoggingInAction?.Invoke();
                        string trustToken = await LoadTrustToken();

                        OAuthTokenLoginRequest request = new OAuthTokenLoginRequest(TokenGrantType,
                                                                                   _oAuthConfiguration.ClientId,
                                                                                   deviceId,
                                                                                   refreshToken,
                                                                                   _deviceInfo.TrustedDeviceId,
                                                                                   trustToken);

                        HttpRequestMessage httpRequest = _httpRequestFactory.Create(_oAuthConfiguration.TokenEndpoint, HttpMethod.Post, request);

                        // The provider builds the source from timeoutSeconds, and the using block
                        // disposes it after the response has been handled.
                        using (CancellationTokenSource cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(timeoutSeconds))
                        {
                            HttpResponseMessage httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationTokenSource.Token);

                            List<HttpStatusCode> acceptedResponseCodes = new List<HttpStatusCode>();
                            acceptedResponseCodes.AddRange(HttpStatusCodeGroups.AllSuccessCodes);
                            acceptedResponseCodes.Add(HttpStatusCode.Forbidden);
                            acceptedResponseCodes.Add(HttpStatusCode.NotFound);
                            // BadRequest is accepted on this route only, alongside the codes the
                            // other routes list.
                            acceptedResponseCodes.Add(HttpStatusCode.BadRequest);
                            acceptedResponseCodes.Add(HttpStatusCode.Unauthorized);

                            var response = await _httpResponseProcessor.ProcessResponse<OAuthAuthenticationResponse>(httpResponse, new HttpResponseProcessingRules(acceptedResponseCodes));
                          
                            authenticationResult = _resultFactory.Convert(response);
                    
                            switch (authenticationResult.ResultData.Status)
                            {
                                case AuthenticationStatus.MfaRequired:
                                    StoreAuthorizationHeader(response.AccessToken);
                                    break;
                                // On success the refresh token from the reply is stored again
                                // without the Pending-preference check used by the other routes,
                                // so the stored token follows each successful exchange.
                                case AuthenticationStatus.Success:
                                    StoreAuthorizationHeader(response.AccessToken);
                                    _trustedDeviceService.UpdateTrustToken(response.TrustToken);
                                    ServiceResult biometricResponse = await EnableBiometricLogin(response.RefreshToken);
                                    authenticationResult.ResultData.IsRefreshTokenStored = biometricResponse?.Error == null;
                                    break;
                                // An unknown user deletes the stored refresh token. With working
                                // storage, GetBiometricStatus then reports Configurable instead of
                                // the fall-through status.
                                case AuthenticationStatus.UnknownOAuthUser:
                                    DisableBiometricLogin();
                                    break;
                            }

                            httpRequest.Dispose();
                            httpResponse.Dispose();
                        }
                    }
                    else
                    {
                        // Built directly without the result factory; no request was made on this
                        // path.
                        authenticationResult = new ServiceResult<OAuthAuthenticationResult>(new OAuthAuthenticationResult(AuthenticationStatus.UserCancelledBiometrics));
                    }
                }
                catch (Exception ex)
                {
                    authenticationResult = _resultFactory.Convert(ex);
                }

                performanceTracker.AddMetadata(OAuthAuthenticationResultDiagnosticsMetaDataKey, authenticationResult.Error != null ? authenticationResult.Error.ErrorTag : authenticationResult.ResultData.Status.ToString());

                return authenticationResult;
            }
        }

        /// <summary>
        /// Silent login with only the username, using the MfaPassword grant. On success it keeps
        /// the access token and nothing else. Here the request is built inside the try, so a
        /// failure while building it also becomes an error result.
        /// </summary>
        public async Task<ServiceResult<OAuthAuthenticationResult>> Login(string username,
                                                                          string deviceId,
                                                                          CancellationToken token)
        {
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(OAuthLoginServiceDiagnosticsName, OAuthSilentLoginOperationDiagnosticsName))
            {
                ServiceResult<OAuthAuthenticationResult> authenticationResult;

                try
                {
                    OAuthSilentLoginRequest request = new OAuthSilentLoginRequest(OAuthGrantType.MfaPassword,
                                                                                  username,
                                                                                  _oAuthConfiguration.ClientId,
                                                                                  _oAuthConfiguration.AccessDefinition,
                                                                                  _crypto.GenerateSha256Base64Hash(deviceId));

                    HttpRequestMessage httpRequest = _httpRequestFactory.Create(_oAuthConfiguration.TokenEndpoint, HttpMethod.Post, request);

                    HttpResponseMessage httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, token);

                    List<HttpStatusCode> acceptedResponseCodes = new List<HttpStatusCode>();
                    acceptedResponseCodes.AddRange(HttpStatusCodeGroups.AllSuccessCodes);
                    acceptedResponseCodes.Add(HttpStatusCode.Forbidden);
                    acceptedResponseCodes.Add(HttpStatusCode.NotFound);
                    acceptedResponseCodes.Add(HttpStatusCode.Unauthorized);

                    var response = await _httpResponseProcessor.ProcessResponse<OAuthAuthenticationResponse>(httpResponse, new HttpResponseProcessingRules(acceptedResponseCodes));

                    authenticationResult = _resultFactory.Convert(response);

                    if (authenticationResult.ResultData.Status == AuthenticationStatus.Success)
                    {
                        StoreAuthorizationHeader(response.AccessToken);
                    }

                    httpRequest.Dispose();
                    httpResponse.Dispose();
                }
                catch (Exception ex)
                {
                    authenticationResult = _resultFactory.Convert(ex);
                }

                performanceTracker.AddMetadata(OAuthAuthenticationResultDiagnosticsMetaDataKey, authenticationResult.Error != null ? authenticationResult.Error.ErrorTag : authenticationResult.ResultData.Status.ToString());

                return authenticationResult;
            }
        }

        /// <summary>
        /// Stores the refresh token under the item name that GetBiometricStatus checks and the
        /// token login reads. A null or empty token throws before anything is stored; when this is
        /// called from a login method, that exception lands in the caller's catch and replaces its
        /// result with an error.
        /// </summary>
        public async Task<ServiceResult> EnableBiometricLogin(string refreshToken)
        {
            Throw.IfNullOrEmpty(refreshToken, nameof(refreshToken));

            ServiceResult result = new ServiceResult();

            if (!IsBiometricsAvailable)
            {
                result = new ServiceResult(new BiometricStatusServiceError(GetBiometricStatus()));
            }

            try
            {
                // Hardware key level matches the level the token login reads with. Any exception
                // is swallowed and reported as a BiometricStatusServiceError built from the status
                // at that moment.
                await _secureStorage.CreateOrUpdate(RefreshTokenItemName, refreshToken, KeySecurityLevel.SecureHardware);
            }
            catch
            {
                result = new ServiceResult(new BiometricStatusServiceError(GetBiometricStatus()));
            }
            return result;
        }

        /// <summary>
        /// Deletes the stored refresh token, after which GetBiometricStatus reports Configurable on
        /// working storage.
        /// </summary>
        public void DisableBiometricLogin()
        {
            _secureStorage.Delete(RefreshTokenItemName);
        }

        /// <summary>
        /// Reads the Authorization header from the shared store, strips the scheme, and parses the
        /// remaining JWT without validating it, only to compare its expiry with the current UTC
        /// time. It returns false when the header is missing, holds more than one value, or cannot
        /// be read as a JWT.
        /// </summary>
        public bool IsAccessTokenExpired()
        {
            bool tokenExpired = false;

            IList<KeyValuePair<string, IEnumerable<string>>> headers = _httpHeaderStore.GetHeaders();

            // Because the pairs are structs, FirstOrDefault yields a default pair with a null
            // Value when no Authorization header exists.
            var authKeyValuePair = headers.Where(x => x.Key == AuthorizationHeaderName).FirstOrDefault();

            // A missing header makes Count() null, which is not equal to 1, so tokenExpired stays
            // false; two values also fail this test.
            if (authKeyValuePair.Value?.Count() == 1)
            {
                // For example "Bearer abc.def.ghi" becomes "abc.def.ghi" after the scheme is
                // removed and the remaining spaces are trimmed.
                string accessToken = authKeyValuePair.Value.Single().Replace(AuthorizationHeaderScheme, string.Empty).Trim(); 
                JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();

                if (handler.CanReadToken(accessToken))
                {
                    // ReadToken only parses; it checks neither signature nor lifetime. ValidTo is
                    // UTC and is DateTime.MinValue when the token has no expiry claim, so such a
                    // token compares as expired.
                    var token = handler.ReadToken(accessToken);
                    DateTime now = _dateTimeProvider.CurrentDateTimeUtc();
                    tokenExpired = now >= token.ValidTo;
                }
            }

            return tokenExpired;
        }

        /// <summary>
        /// Wraps the token as "Bearer &lt;token&gt;" under the Authorization name, the form
        /// IsAccessTokenExpired expects to parse back. A null token still yields the text "Bearer "
        /// followed by nothing.
        /// </summary>
        public void StoreAuthorizationHeader(string accessToken)
        {
            string accessTokenValue = $"{AuthorizationHeaderScheme} {accessToken}";
            var tokenKeyValuePair = new KeyValuePair<string, IEnumerable<string>>(AuthorizationHeaderName, new[] { accessTokenValue });
            _httpHeaderStore.AddHeader(tokenKeyValuePair);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Unlike GetBiometricStatus, this ignores the locked flag and whether a refresh token is
        /// already stored.
        /// </summary>
        private bool IsBiometricsAvailable => _secureStorage.IsUserPresenceStorageAvailable && _secureStorage.IsUserPresenceStorageOperational;

        /// <summary>
        /// Reads the trust token at software key level. Any read exception is logged and turned
        /// into an empty string, so the password and token logins continue and send an empty trust
        /// token.
        /// </summary>
        private async Task<string> LoadTrustToken()
        {
            try
            {
                return await _secureStorage.Get<string>(TrustTokenItemName, KeySecurityLevel.Software);
            }
            catch (Exception exception)
            {
                Logger.Log("Error retrieving TrustToken from secure storage", exception, nameof(LoadTrustToken));
                return string.Empty;
            }
        }
        #endregion
    }
}
