/*
 * Fetches a platform account for a policy number over HTTP and turns the outcome into a
 * ServiceResult. GetPlatformAccountAsync runs the request through the resilience provider with the
 * configured retry count. Each attempt formats the path, sends a cookie-carrying GET, processes
 * the response and converts it through the result factory, writing into a result variable that the
 * attempts share. An exception that escapes the resilience call is converted by the same factory
 * into an error result. TrackRetryError, passed as the retry callback, records a failed attempt's
 * error tag in session metadata. The final error tag, or "Success", is attached to a performance
 * tracker that spans the whole call.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.PlatformAccount.Model;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.PlatformAccount
{
    /// <summary>
    /// Implementation of <see cref="IPlatformAccountService"/> intended for communication with external data provider.
    /// </summary>
    public class PlatformAccountService : IPlatformAccountService
    {
        #region fields

        /// <summary>
        /// Names used to time the call and tag its outcome; TrackRetryError appends "+" and the
        /// attempt number to the retry key.
        /// </summary>
        private const string PlatformAccountServiceDiagnosticsName = "PlatformAccountService";
        private const string GetPlatformAccountOperationDiagnosticsName = "GetPlatformAccount";
        private const string PlatformAccountResultDiagnosticsMetadataKey = "PlatformAccountResult";
        private const string GetPlatformAccountResultDiagnosticsRetryErrorMetadataKey = "GetPlatformAccountRetryErrorResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<PlatformAccountResponse, PlatformAccountResult> _platformAccountResultFactory;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor for <see cref="PlatformAccountService"/>
        /// </summary>
        public PlatformAccountService(IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<PlatformAccountResponse, PlatformAccountResult> platformAccountResultFactory,
            IHttpResilienceProvider resilienceProvider,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _platformAccountResultFactory = platformAccountResultFactory;
            _resilienceProvider = resilienceProvider;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        #endregion


        /// <inheritdoc/>
        public async Task<ServiceResult<PlatformAccountResult>> GetPlatformAccountAsync(string policyNumber, CancellationToken cancellationToken)
        {
            // Starts null and is set either inside the retried delegate or in the catch block.
            ServiceResult<PlatformAccountResult> result = null;

            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(PlatformAccountServiceDiagnosticsName, GetPlatformAccountOperationDiagnosticsName))
            {
                try
                {
                    // Each attempt rebuilds the path and request, so no request object is reused
                    // between attempts; the attempt count comes from configuration.
                    await _resilienceProvider.ExecuteWithResilienceAsync(
                        HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfig.Api.DefaultRetryCount,
                        async () =>
                        {
                            // The policy number fills placeholder {0}; a configured path of
                            // "accounts/{0}" with "P123" gives "accounts/P123".
                            string path = string.Format(_serverConfig.Api.PlatformAccountPath, policyNumber);
                            var httpRequest = _requestFactory.CreateWithCookies(path, HttpMethod.Get);
                            HttpResponseMessageWithCookies httpResponse = await _httpConnection.ExecuteRequestAsync(httpRequest, cancellationToken);

                            PlatformAccountResponse response = await _responseProcessor.ProcessResponseWithCookies<PlatformAccountResponse>(httpResponse, HttpResponseProcessingRules.DefaultProcessingRules);
                            // Written only when the response was processed without throwing.
                            result = _platformAccountResultFactory.Convert(response);
                        },
                        TrackRetryError
                    );
                }
                catch(Exception ex)
                {
                    // Any exception that leaves the resilience call, cancellation included,
                    // becomes an error result through the same factory.
                    result = _platformAccountResultFactory.Convert(ex);
                }

                // Added before the tracker is disposed so the tag is recorded with this call's
                // timing.
                performanceTracker.AddMetadata(PlatformAccountResultDiagnosticsMetadataKey, result.Error?.ErrorTag ?? "Success");
            }

            return result;
        }

        /// <summary>
        /// Records the error tag of a failed attempt in the session diagnostics metadata.
        /// </summary>
        /// <param name="ex">Exception raised by the failed attempt.</param>
        /// <param name="retryAttempt">Number of the retry attempt.</param>
        private void TrackRetryError(Exception ex, int retryAttempt)
        {
            // The factory derives the tag, so retry entries use the same tags as final error
            // results.
            string errorTag = _platformAccountResultFactory.Convert(ex).Error?.ErrorTag;

            if (errorTag.IsNotNullOrEmpty())
            {
                var metadataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                // A per-attempt key, for example GetPlatformAccountRetryErrorResult+2, keeps
                // entries from separate attempts from overwriting each other.
                metadataTracker.AddMetaDataToSession($"{GetPlatformAccountResultDiagnosticsRetryErrorMetadataKey}+{retryAttempt}", errorTag);
            }
        }
    }
}
