/*
 * Fetches the pension snapshot report for a policy over HTTP through the resilience provider and
 * converts the response into a service result with the injected result factory. Each attempt
 * builds a fresh request, runs it, applies the accepted-code rules, converts the response and
 * writes the result to the cache under a per-policy key. An exception that escapes the resilience
 * call is converted into an error result instead of propagating. The outcome tag is recorded on a
 * performance tracker, TrackRetryError is handed over as the retry callback, and the request and
 * response messages held at the end are disposed.
 */
namespace Bellalin.Mobile.Services.Pension.Snapshot
{
    using System;
    using System.Collections.Generic;
    using System.Net;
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
    using Bellalin.Mobile.Services.Cache;
    using Bellalin.Mobile.Services.Http.Response;
    using Bellalin.Mobile.Services.Pension.Model;
    using Bellalin.Mobile.Services.Support.Http.Request;
    using Bellalin.Mobile.Services.Support.Http.Resilience;
    using Bellalin.Mobile.Services.Support.Http.Response;

    public class PensionSnapshotService : IPensionSnapshotService
    {
        /// <summary>
        /// Formatted with the secure policy number, so a policy "P1" is cached under
        /// GetSnapshotReport:P1.
        /// </summary>
        public const string SnapshotReportCacheKeyFormat = "GetSnapshotReport:{0}";

        private const string ServiceDiagnosticsName = "PensionSnapshotService";
        private const string SnapshotReportOperationDiagnosticsName = "GetSnapshotReport";
        private const string SnapshotReportDiagnosticsMetaDataKey = "GetSnapshotReportResult"; 
        /// <summary>
        /// Combined with the retry attempt as key+attempt, for example
        /// GetSnapshotReportRetryErrorResult+2, so each attempt gets its own session entry.
        /// </summary>
        private const string SnapshotReportDiagnosticsRetryErrorMetaDataKey = "GetSnapshotReportRetryErrorResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IRestServiceResultFactory<HttpResponseMessage, PensionSnapshotResult> _resultFactory;
        private readonly IServiceResultCache _serviceResultCache;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        public PensionSnapshotService(IHttpConnection httpConnection,
            IHttpRequestFactory requestFactory,
            IHttpResponseProcessor responseProcessor,
            IHttpResilienceProvider resilienceProvider,
            IRestServiceResultFactory<HttpResponseMessage, PensionSnapshotResult> snapshotResultFactory,
            IServiceResultCache serviceResultCache,
            IDiagnosticsTracker diagnosticsTracker,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _resilienceProvider = resilienceProvider;
            _resultFactory = snapshotResultFactory;
            _serviceResultCache = serviceResultCache;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }
        
        public async Task<ServiceResult<PensionSnapshotResult>> GetSnapshotReport(string securePolicyNumber,
            CancellationToken cancellationToken)
        {
            // Precondition: the policy number must be non-null and non-empty, because it is
            // formatted into both the request path and the cache key.
            Throw.IfNullOrEmpty(securePolicyNumber, nameof(securePolicyNumber));
            
            // These are declared outside the retried lambda so the catch and finally blocks can
            // see the last attempt's result and messages.
            ServiceResult<PensionSnapshotResult> result = null;
            HttpRequestMessageWithCookies httpRequestWithCookies = null;
            HttpResponseMessageWithCookies httpResponseWithCookies = null;
           
            using (var diagnosticsTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ServiceDiagnosticsName,
                                                SnapshotReportOperationDiagnosticsName)) 
            {
                try
                {
                    // The configured path is used as a format string with the secure policy number
                    // as its only argument.
                    var path = string.Format(_serverConfig.Api.PensionSnapshotReportPath, securePolicyNumber);
                    // These four codes are handed to the response processor as rules; the same
                    // four are the keys of the snapshot mapper's status table.
                    var processingRules = new HttpResponseProcessingRules(new List<HttpStatusCode>
                    {
                        HttpStatusCode.OK,
                        HttpStatusCode.NoContent,
                        HttpStatusCode.BadRequest,
                        HttpStatusCode.NotFound
                    });

                    await _resilienceProvider.ExecuteWithResilienceAsync(
                        HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfig.Api.DefaultRetryCount,
                        async () =>
                        {
                            // The request is recreated on every attempt, because an
                            // HttpRequestMessage cannot be sent twice.
                            httpRequestWithCookies = _requestFactory.CreateWithCookies(path, HttpMethod.Get);
                            httpResponseWithCookies = await _httpConnection
                                .ExecuteRequestAsync(httpRequestWithCookies, cancellationToken, false);

                            // Processing runs before conversion, so the result factory only sees a
                            // response after the rules have been applied.
                            _responseProcessor.ProcessResponseWithCookies(httpResponseWithCookies, processingRules);

                            result = _resultFactory.Convert(httpResponseWithCookies.ResponseMessage);

                            // The cache write sits inside the attempt, so an exception earlier in
                            // the same attempt skips it.
                            CacheResult(SnapshotReportCacheKeyFormat, securePolicyNumber, result);
                        },
                        TrackRetryError);

                }
                catch (Exception ex)
                {
                    // An exception that escapes the resilience call becomes an error result here
                    // rather than reaching the caller.
                    result = _resultFactory.Convert(ex);                                     
                }
                finally
                {
                    // Records the error tag, or "Success" when there is no error; a null result
                    // also yields "Success", because result?.Error is null.
                    diagnosticsTracker.AddMetadata(SnapshotReportDiagnosticsMetaDataKey, result?.Error != null ? result.Error.ErrorTag : "Success");

                    // The null-conditional calls skip disposal when the failure happened before
                    // the request or the response existed.
                    httpRequestWithCookies?.RequestMessage.TryDispose();
                    httpResponseWithCookies?.ResponseMessage.TryDispose();
                }
               
                return result;
            }
        }

        /// <summary>
        /// The exception is converted only to obtain its error tag; nothing is recorded when that
        /// tag is null or empty.
        /// </summary>
        private void TrackRetryError(Exception ex, int retryAttempt)
        {
            var converted = _resultFactory.Convert(ex);
            var errorTag = converted.Error?.ErrorTag;
            if (errorTag.IsNotNullOrEmpty())
            {
                ISessionMetaDataTracker tracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                tracker.AddMetaDataToSession($"{SnapshotReportDiagnosticsRetryErrorMetaDataKey}+{retryAttempt}", errorTag);
            }

        }

        /// <summary>
        /// Builds the cache key by formatting keyFormat with the identifier, then writes the result
        /// under that key.
        /// </summary>
        private void CacheResult<T>(string keyFormat, string identifier, ServiceResult<T> result)
        {
            var cacheKey = string.Format(keyFormat, identifier);
            _serviceResultCache.WriteResult(cacheKey, result);
        }
    }
}
