/*
 * Fetches new business quotes with a GET to the configured quote retrieval path, inside the
 * standard HTTP resilience policy with the configured default retry count. Each attempt builds a
 * fresh request with cookies, sends it, processes the reply with the default rules and converts it
 * through the result factory into a ServiceResult. An exception that escapes the resilience
 * wrapper is converted into an error result instead, and TrackRetryError is the retry callback
 * that records an attempt's error tag in session metadata. The outcome's error tag, or "Success",
 * is added to a performance tracker that the finally block disposes.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.NewBusinessQuotes.Models;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Support.Http.Response;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.NewBusinessQuotes
{
  public class NewBusinessQuotesRetrievalService : INewBusinessQuotesRetrievalService
  {
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IRestServiceResultFactory<NewBusinessQuotesResponse, NewBusinessQuotesRetrievalResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;
        /// <summary>
        /// Prefix for per-attempt session metadata keys; attempt 2 is recorded under
        /// "RetrieveNewBusinessQuotesRetryErrorResult+2".
        /// </summary>
        private const string RetrieveNewBusinessQuotesResultDiagnosticsRetryErrorMetaDataKey = "RetrieveNewBusinessQuotesRetryErrorResult";

        public NewBusinessQuotesRetrievalService(IHttpConnection httpConnection, IHttpRequestFactory requestFactory,
        IHttpResponseProcessor responseProcessor,  
        IHttpResilienceProvider resilienceProvider,
        IRestServiceResultFactory<NewBusinessQuotesResponse, NewBusinessQuotesRetrievalResult> resultFactory,
        IDiagnosticsTracker diagnosticsTracker,
        ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
            _resilienceProvider = resilienceProvider;
        }

        public async Task<ServiceResult<NewBusinessQuotesRetrievalResult>> RetrieveNewBusinessQuotes(CancellationToken token)
        {
            // Shared by the retry lambda, the catch block and the metadata step; whichever of the
            // first two runs last sets it.
            ServiceResult<NewBusinessQuotesRetrievalResult>? result = null;
            ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(
                "NewBusinessQuotesRetrievalService", "RetrieveNewBusinessQuotes");
            try
            {
                try
                {
                    await _resilienceProvider.ExecuteWithResilienceAsync(
                        HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfig.Api.DefaultRetryCount, async () =>
                    {
                        // Created inside the lambda, so each attempt sends its own request message
                        // with cookies for the configured path.
                        HttpRequestMessageWithCookies httpRequest = _requestFactory.CreateWithCookies(_serverConfig.Api.QuoteRetrievalPath, HttpMethod.Get);
                        HttpResponseMessageWithCookies httpResponse = await _httpConnection.ExecuteRequestAsync(
                                httpRequest, token, false);
                            var response = 
                                await _responseProcessor.ProcessResponseWithCookies<NewBusinessQuotesResponse>(httpResponse,
                                    HttpResponseProcessingRules.DefaultProcessingRules);
                            result = _resultFactory.Convert(response);
                    }, TrackRetryError);
                }
                catch (Exception ex)
                {
                    // An exception escaping the resilience wrapper is converted into an error
                    // result instead of propagating to the caller.
                    result = _resultFactory.Convert(ex);
                }

                // A result with no Error records "Success"; otherwise its error tag is recorded.
                performanceTracker.AddMetadata(nameof(NewBusinessQuotesRetrievalResult), result.Error?.ErrorTag ?? "Success");

                return result;
            }
            finally
            {
                // Closes the timing block on every exit from the try, including a thrown
                // exception.
                performanceTracker?.Dispose();
            }
        }

    /// <summary>
    /// Passed to the resilience provider as the retry callback; it converts the attempt's exception
    /// only to read its error tag and stores that tag in session metadata keyed by attempt number.
    /// </summary>
    private void TrackRetryError(Exception ex, int retryAttempt)
    {
        string? errorTag = _resultFactory.Convert(ex).Error?.ErrorTag;
        // An exception that maps to no tag, or to an empty one, leaves no session entry.
        if (errorTag.IsNotNullOrEmpty())
        {
            ISessionMetaDataTracker sessionMetadataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
            sessionMetadataTracker.AddMetaDataToSession(
                $"{RetrieveNewBusinessQuotesResultDiagnosticsRetryErrorMetaDataKey}+{retryAttempt}", errorTag!);
        }
    }
  }
}
