/*
 * Fetches the retirement projection for one policy over HTTP, retrying through a resilience
 * provider, and returns it as a ServiceResult. Each attempt builds a URL from the configured path,
 * sends a GET request with cookies, processes the response into a ProjectionResponse, converts it
 * through the result factory and writes the result to the cache. Exceptions that escape the
 * retries are converted by the same factory. Each run records its outcome on a performance
 * tracker, and failed attempts add their error tags to session metadata.
 */
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Application.Support.Error;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Cache;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Pension.Model;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Support.Http.Response;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Components.Http.Connection;

namespace Bellalin.Mobile.Services.Pension.Pension
{
    public class PredictionService : IPredictionService
    {
        /// <summary>
        /// Being public, this lets other code form the same cache key; for policy ABC123 the key is
        /// GetProjection:ABC123.
        /// </summary>
        public const string ProjectionCacheKeyFormat = "GetProjection:{0}";
        private const string PredictionServiceDiagnosticsName = "PredictionService";
        private const string GetProjectionOperationDiagnosticsName = "GetProjection";
        private const string ProjectionResultDiagnosticsMetaDataKey = "ProjectionResult";
        private const string ProjectionResultDiagnosticsRetryErrorMetadataKey = "ProjectionRetryErrorResult";
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<ProjectionResponse, ProjectionResult> _projectionResultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;
        private readonly IServiceResultCache _serviceResultCache;
        private readonly IHttpResilienceProvider _resilienceProvider;

        public PredictionService(IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<ProjectionResponse, ProjectionResult> projectionResultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig,
            IServiceResultCache serviceResultCache,
            IHttpResilienceProvider resilienceProvider)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _projectionResultFactory = projectionResultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
            _serviceResultCache = serviceResultCache;
            _resilienceProvider = resilienceProvider;
        }

        public async Task<ServiceResult<ProjectionResult>> GetProjectionAsync(string securePolicyNumber,
            CancellationToken cancellationToken)
        {
            // This check runs before the try block, so whatever it raises is not turned into a
            // result.
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));
            ServiceResult<ProjectionResult> result = null;
            using (ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(
                PredictionServiceDiagnosticsName, GetProjectionOperationDiagnosticsName))
            {
                // Declared outside the lambda so the messages from the last attempt can be
                // disposed after the try, whether it succeeded or not.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;
                try
                {
                    // TrackProjectionRetryError is handed to the provider along with the retry
                    // count, as a callback that takes an exception and an attempt number.
                    await _resilienceProvider.ExecuteWithResilienceAsync(
                        HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfig.Api.DefaultRetryCount,
                        async () =>
                        {
                            // PensionProjectionPath needs a {0} placeholder for the policy number;
                            // without one, string.Format returns the path unchanged and every
                            // policy would use the same URL.
                            string url = string.Format(_serverConfig.Api.PensionProjectionPath, securePolicyNumber);

                            httpRequestWithCookies = _requestFactory.CreateWithCookies(url, HttpMethod.Get);

                            httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);
                            ProjectionResponse response =
                                await _responseProcessor.ProcessResponseWithCookies<ProjectionResponse>(httpResponseWithCookies, HttpResponseProcessingRules.DefaultProcessingRules);
                            result = _projectionResultFactory.Convert(response);
                            // Caching happens inside the attempt and only after conversion, so a
                            // thrown exception skips it and results built from exceptions are not
                            // cached here.
                            CacheResult(ProjectionCacheKeyFormat, securePolicyNumber, result);
                        }, TrackProjectionRetryError);
                }
                catch (System.Exception ex)
                {
                    // Catching every exception means callers get an error result rather than an
                    // exception when the attempts fail.
                    result = _projectionResultFactory.Convert(ex);
                }

                // Records the error tag when there is one, otherwise the status name, such as
                // Success.
                performanceTracker.AddMetadata(ProjectionResultDiagnosticsMetaDataKey,
                    result.Error?.ErrorTag ?? result.ResultData.Status.ToString());
                // The null checks cover a failure that happens before the request or response was
                // created, such as a bad URL format.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        private void CacheResult<T>(string keyFormat, string securePolicyNumber, ServiceResult<T> result)
        {
            string key = string.Format(keyFormat, securePolicyNumber);
            _serviceResultCache.WriteResult(key, result);
        }

        /// <summary>
        /// Converts the exception only to read its error tag, and writes nothing when that tag is
        /// null or empty.
        /// </summary>
        private void TrackProjectionRetryError(Exception ex, int retryAttempt)
        {
            string errorTag = _projectionResultFactory.Convert(ex).Error?.ErrorTag;

            if (errorTag.IsNotNullOrEmpty())
            {
                ISessionMetaDataTracker metaDataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();

                // The attempt number makes each key distinct, so attempt 2 is stored under
                // ProjectionRetryErrorResult+2 and does not overwrite earlier attempts.
                metaDataTracker.AddMetaDataToSession($"{ProjectionResultDiagnosticsRetryErrorMetadataKey}+{retryAttempt}",
                    errorTag);
            }
        }
    }
}
