/*
 * Changes a user's MFA preference with an authenticated PATCH to the configured security account
 * path and returns the outcome as a ServiceResult. The request is built and sent inside the
 * resilience callback, so each retry builds a new request and overwrites the result. A failure
 * that escapes the retries is turned into an error result by the same result factory. Each retry
 * error is recorded as session metadata. The final status or error tag is then added to the
 * performance tracker before the HTTP objects are disposed.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Models.Verification;
using Bellalin.Mobile.Services.Authentication.Account.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;

namespace Bellalin.Mobile.Services.Authentication.Account
{
    /// <summary>
    /// Implementation of a security account service.
    /// </summary>
    public class SecurityAccountService : ISecurityAccountService
    {
        private const string SecurityAccountServiceDiagnosticsName = "SecurityAccountService";
        private const string UpdateMfaPreferenceOperationDiagnosticsName = "UpdateMfaPreference";
        private const string UpdateMfaPreferenceResultDiagnosticsMetaDataKey = "UpdateMfaPreferenceResult";
        /// <summary>
        /// Suffixed with the attempt number when recorded, giving keys such as
        /// "UpdateMfaPreferenceRetryErrorResult+2".
        /// </summary>
        private const string UpdateMfaPreferenceResultDiagnosticsRetryErrorMetadataKey = "UpdateMfaPreferenceRetryErrorResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IRestServiceResultFactory<HttpResponseMessage, UpdateMfaPreferenceResult> _updateMfaPreferenceResultFactory;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfiguration;

        /// <summary>
        /// Constructor for <see cref="SecurityAccountService"/>.
        /// </summary>
        /// <param name="httpConnection"><see cref="IHttpConnection"/></param>
        /// <param name="httpRequestFactory"><see cref="IHttpRequestFactory"/></param>
        /// <param name="updateMfaPreferenceResultFactory"><see cref="IRestServiceResultFactory{TIn, TOut}"/></param>
        /// <param name="resilienceProvider"><see cref="IHttpResilienceProvider"/></param>
        /// <param name="diagnosticsTracker"><see cref="IDiagnosticsTracker"/></param>
        /// <param name="serverConfiguration"><see cref="ServerConfiguration"/></param>
        public SecurityAccountService(IHttpConnection httpConnection,
            IHttpRequestFactory httpRequestFactory,
            IRestServiceResultFactory<HttpResponseMessage, UpdateMfaPreferenceResult> updateMfaPreferenceResultFactory,
            IHttpResilienceProvider resilienceProvider,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfiguration)
        {
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _updateMfaPreferenceResultFactory = updateMfaPreferenceResultFactory;
            _resilienceProvider = resilienceProvider;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfiguration = serverConfiguration;
        }

        /// <inheritdoc />
        public async Task<ServiceResult<UpdateMfaPreferenceResult>> UpdateMfaPreference(MfaPreference preference, string contactDetail,
            string accessToken,
            CancellationToken cancellationToken)
        {
            // These checks run before the try block, so a missing token or path reaches the caller
            // as an exception rather than as an error result.
            Throw.IfNullOrEmpty(accessToken, nameof(accessToken));
            Throw.IfNullOrEmpty(_serverConfiguration.Api.SecurityAccountPath, nameof(_serverConfiguration.Api.SecurityAccountPath));

            ServiceResult<UpdateMfaPreferenceResult> result = null;
            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(SecurityAccountServiceDiagnosticsName,
                UpdateMfaPreferenceOperationDiagnosticsName))
            {
                // Declared outside the callback so the request and response of the last attempt
                // can be disposed after the resilience call; either may still be null if that
                // attempt failed before creating it.
                HttpRequestMessage httpRequest = null;
                HttpResponseMessage httpResponse = null;
                try
                {
                    // Runs the callback under the standard HTTP policy with the configured retry
                    // count and passes TrackGetMfaPreferenceRetryError to be told of each failed
                    // attempt.
                    await _resilienceProvider.ExecuteWithResilienceAsync(HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfiguration.Api.DefaultRetryCount, async () =>
                        {
                            // The enum name is upper-cased for the wire format; for example, a
                            // member named Text would be sent as "TEXT".
                            var request = new UpdateMfaPreferenceRequest(preference.ToString().ToUpper(), contactDetail);
                            httpRequest = _httpRequestFactory.CreateWithAccessToken(_serverConfiguration.Api.SecurityAccountPath,
                                HttpMethodType.Patch,
                                accessToken, request);
                            httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationToken);
                            // Overwritten on each attempt that gets a response, so the last
                            // response decides the outcome.
                            result = _updateMfaPreferenceResultFactory.Convert(httpResponse);
                        }, TrackGetMfaPreferenceRetryError);
                }
                catch (Exception ex)
                {
                    // Any exception that gets past the policy, a cancellation included, becomes an
                    // error result instead of propagating.
                    result = _updateMfaPreferenceResultFactory.Convert(ex);
                }

                // Records the error tag when there is an error, otherwise the status name, such as
                // "Success".
                performanceTracker.AddMetadata(UpdateMfaPreferenceResultDiagnosticsMetaDataKey,
                    result.Error != null ? result.Error.ErrorTag : result.ResultData.Status.ToString());
                httpRequest.TryDispose();
                httpResponse.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// Called for each failed attempt. The exception goes through the result factory only to
        /// obtain its error tag, and nothing is recorded when the tag is null or empty.
        /// </summary>
        private void TrackGetMfaPreferenceRetryError(Exception ex, int retryAttempt)
        {
            var errorResult = _updateMfaPreferenceResultFactory.Convert(ex).Error?.ErrorTag;
            if (errorResult.IsNotNullOrEmpty())
            {
                var sessionTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                sessionTracker.AddMetaDataToSession(
                    $"{UpdateMfaPreferenceResultDiagnosticsRetryErrorMetadataKey}+{retryAttempt}", errorResult);
            }
        }
    }
}
