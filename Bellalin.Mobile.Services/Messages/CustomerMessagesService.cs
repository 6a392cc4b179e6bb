/*
 * Fetches the customer's messages from the configured messages endpoint. GetCustomerMessages runs
 * request building, sending, response processing and mapping inside the resilience provider, using
 * the standard HTTP policy and the configured retry count, and reports each retried failure
 * through TrackRetryError. An exception that escapes is converted by the result factory into an
 * error result. The outcome tag is then recorded on the performance tracker, and the last request
 * and response messages are disposed before the tracker closes.
 */
using System;
using System.Net.Http;
using Bellalin.Mobile.Application.Support.Extensions;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Services.Messages.Models;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Services.Messages
{
    public class CustomerMessagesService : ICustomerMessagesService
    {
        const string ServiceDiagnosticsName = "CustomerMessagesService";
        const string OperationDiagnosticsName = "GetCustomerMessages";
        const string DiagnosticsMetaDataKey = "GetCustomerMessagesResult";
        /// <summary>
        /// Prefix for per-attempt session metadata keys; TrackRetryError appends "+" and the
        /// attempt number.
        /// </summary>
        const string GetCustomerMessagesResultDiagnosticsRetryErrorMetaDataKey = "GetCustomerMessagesRetryErrorResult";

        readonly IDiagnosticsTracker _diagnosticsTracker;
        readonly IHttpRequestFactory _requestFactory;
        readonly IHttpConnection _httpConnection;
        readonly IHttpResponseProcessor _responseProcessor;
        readonly IHttpResilienceProvider _resilienceProvider;
        readonly IRestServiceResultFactory<JObject, CustomerMessagesResult> _resultFactory;

        readonly ServerConfiguration _serverConfiguration;

        public CustomerMessagesService(
            IDiagnosticsTracker diagnosticsTracker,
            IHttpRequestFactory requestFactory,
            IHttpConnection httpConnection,
            IHttpResponseProcessor responseProcessor,
            IHttpResilienceProvider resilienceProvider,
            IRestServiceResultFactory<JObject, CustomerMessagesResult> resultFactory,
            ServerConfiguration serverConfiguration)
        {
            _diagnosticsTracker = diagnosticsTracker;
            _requestFactory = requestFactory;
            _httpConnection = httpConnection;
            _responseProcessor = responseProcessor;
            _resilienceProvider = resilienceProvider;
            _resultFactory = resultFactory;
            _serverConfiguration = serverConfiguration;
        }

        public async Task<ServiceResult<CustomerMessagesResult>> GetCustomerMessages(CancellationToken cancellationToken)
        {
            // Assigned either by the last run of the lambda or by the catch block; the metadata
            // line reads result.Error, so one of these must have run.
            ServiceResult<CustomerMessagesResult> result = null;

            using (var performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ServiceDiagnosticsName, OperationDiagnosticsName))
            {
                // Declared outside the lambda so the request and response from the latest attempt
                // can be disposed after all attempts end.
                HttpRequestMessageWithCookies httpRequestWithCookies = null;
                HttpResponseMessageWithCookies httpResponseWithCookies = null;

                try
                {
                    await _resilienceProvider.ExecuteWithResilienceAsync(HttpResiliencePolicy.StandardHttpResilience,
                    _serverConfiguration.Api.DefaultRetryCount,
                    async () =>
                    {
                        // Building the request inside the lambda gives each attempt its own
                        // message instead of resending one already used.
                        httpRequestWithCookies = _requestFactory.CreateWithCookies(_serverConfiguration.Api.MessagesPath, HttpMethod.Get);
                        httpResponseWithCookies = await _httpConnection.ExecuteRequestAsync(httpRequestWithCookies, cancellationToken);
                        // The processor applies the default rules to the reply and yields the JSON
                        // object that the mapper turns into a CustomerMessagesResult.
                        var response = await _responseProcessor.ProcessResponseWithCookies<JObject>(httpResponseWithCookies, HttpResponseProcessingRules.DefaultProcessingRules);
                        result = _resultFactory.Convert(response);

                    }, TrackRetryError);
                }
                catch (Exception ex)
                {
                    // Receives whatever exception the resilience provider lets through; for
                    // example, a ResponseProcessorException becomes an
                    // InvalidServerResponseServiceError with the reply's status code.
                    result = _resultFactory.Convert(ex);
                }

                // Records the error tag, or "Success", before the messages are disposed and the
                // tracker is closed.
                performanceTracker.AddMetadata(DiagnosticsMetaDataKey, result.Error?.ErrorTag ?? "Success");
                
                // The null-conditional calls cover an exception thrown before a request or
                // response was created.
                httpRequestWithCookies?.RequestMessage.TryDispose();
                httpResponseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }

        /// <summary>
        /// Maps the retry's exception with the same factory used for the final result and stores
        /// its tag in session metadata; for retry attempt 2, the key is
        /// "GetCustomerMessagesRetryErrorResult+2".
        /// </summary>
        void TrackRetryError(Exception ex, int retryAttempt)
        {
            var errorTag = _resultFactory.Convert(ex).Error?.ErrorTag;
            // Nothing is recorded when the mapped error is absent or its tag is null or empty.
            if (!errorTag.IsNotNullOrEmpty()) return;

            ISessionMetaDataTracker sessionMetaDataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
            sessionMetaDataTracker.AddMetaDataToSession(GetCustomerMessagesResultDiagnosticsRetryErrorMetaDataKey + "+" + retryAttempt, errorTag);
        }
    }
}
