/*
 * Fetches recommendations over HTTP with retries and returns a ServiceResult built from either the
 * mapped response or the exception. A local function builds the request, sends it, processes the
 * response and converts it. The resilience provider runs that function and reports each failed
 * attempt to TrackRetryError, which stores the error tag in session diagnostics. Exceptions that
 * escape become a result rather than being thrown, and a performance tracker around the whole
 * operation is tagged with the outcome.
 */
using System;
using System.Threading;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Http;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using System.Threading.Tasks;
using Bellalin.Mobile.Services.Support.Http.Resilience;

namespace Bellalin.Mobile.Services.Recommendations.Retrieve
{
    public class UserRecommendationsService : IUserRecommendationsService
    {
        /// <summary>
        /// Appended directly after the configured path, so a path of '/recs' and a count of 3 give
        /// '/recs?CreativeCount=3'.
        /// </summary>
        private const string CreativeCountParameter = "?CreativeCount=";
        private const string UserRecommendationsServiceDiagnosticsName = "UserRecommendationsService";
        private const string UserRecommendationsOperationDiagnosticsName = "UserRecommendations";

        private const string UserRecommendationsResultDiagnosticsMetaDataKey = "UserRecommendationsResult";
        /// <summary>
        /// Combined with the attempt number, for example 'UserRecommendationsRetryErrorResult+2',
        /// so each failed attempt gets its own session key.
        /// </summary>
        private const string UserRecommendationsResultDiagnosticsRetryErrorMetaDataKey = "UserRecommendationsRetryErrorResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<UserRecommendationsResponse, UserRecommendationsResult> _resultFactory;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        public UserRecommendationsService(IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<UserRecommendationsResponse, UserRecommendationsResult> resultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            IHttpRequestFactory requestFactory,
            IHttpConnection httpConnection,
            IHttpResilienceProvider resilienceProvider,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _resilienceProvider = resilienceProvider;
            _serverConfig = serverConfig;
        }

        /// <summary>
        /// recommendationsRequired goes into the query string as given. Cancellation through the
        /// token also reaches the catch block and is converted like any other exception.
        /// </summary>
        public async Task<ServiceResult<UserRecommendationsResult>> GetCustomerRecommendations(int recommendationsRequired, CancellationToken cancellationToken)
        {
            ServiceResult<UserRecommendationsResult> result = null;

            using (ICodeBlockPerformanceTracker performanceTracker =
                _diagnosticsTracker.GetCodeBlockPerformanceTracker(UserRecommendationsServiceDiagnosticsName, UserRecommendationsOperationDiagnosticsName, null))
            {
                // Declared outside the local function so each retry can dispose the previous
                // attempt's messages and the last ones can be disposed after retrying ends.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;
                try
                {
                    async Task call()
                    {
                        string relativeUri = $"{_serverConfig.Api.UserRecommendationsPath}{CreativeCountParameter}{recommendationsRequired}";

                        // Disposes the previous attempt's request before building a new one; on
                        // the first attempt the variable is null and nothing is disposed.
                        httpRequestWithCookies?.RequestMessage.TryDispose();
                        httpRequestWithCookies = _requestFactory.CreateWithCookies(relativeUri, System.Net.Http.HttpMethod.Get);

                        httpResponseWithCookies?.ResponseMessage.TryDispose();
                        httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken).ConfigureAwait(false);
                        UserRecommendationsResponse response = await _responseProcessor.ProcessResponse<UserRecommendationsResponse>(httpResponseWithCookies.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules).ConfigureAwait(false);
                        // Assigns the variable of the enclosing method; only an attempt that gets
                        // this far sets it.
                        result = _resultFactory.Convert(response);
                    }

                    // Passes the standard HTTP policy, the configured retry count, the attempt
                    // function and the callback for failed attempts.
                    await _resilienceProvider.ExecuteWithResilienceAsync(HttpResiliencePolicy.StandardHttpResilience, _serverConfig.Api.DefaultRetryCount, call, TrackRetryError).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Reached when the resilience provider lets an exception through; the factory
                    // turns it into a ServiceResult, so callers get a result instead of an
                    // exception.
                    result = _resultFactory.Convert(ex);
                }

                // Uses the error tag when the result has an Error, otherwise 'Success'; a null
                // result is also tagged 'Success'.
                performanceTracker.AddMetadata(UserRecommendationsResultDiagnosticsMetaDataKey, result?.Error != null ? result.Error.ErrorTag : "Success");

                // Disposes whatever the last attempt left behind, whether it succeeded or failed.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// Tracks the error of a failed attempt before a retry
        /// </summary>
        /// <param name="ex">The exception</param>
        /// <param name="retryAttempt">Number of retry attempts</param>
        private void TrackRetryError(Exception ex, int retryAttempt)
        {
            // Uses the same factory as the final failure path, so retry tags follow the same tag
            // scheme as the final outcome.
            ServiceResult<UserRecommendationsResult> result = _resultFactory.Convert(ex);
            string errorTag = result.Error?.ErrorTag;

            // Attempts whose converted error has no tag are not recorded.
            if (errorTag.IsNotNullOrEmpty())
            {
                ISessionMetaDataTracker metadataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                metadataTracker.AddMetaDataToSession($"{UserRecommendationsResultDiagnosticsRetryErrorMetaDataKey}+{retryAttempt}", errorTag);
            }
        }
    }
}
