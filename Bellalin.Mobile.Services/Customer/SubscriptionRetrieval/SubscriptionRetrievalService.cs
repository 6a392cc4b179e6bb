/*
 * Retrieves one subscription by number as raw JSON and converts it into a service result, timing
 * the call with a diagnostics tracker. The request path comes from a configured format string, and
 * nothing is cached, so each call goes to the server. On success or failure alike, an outcome tag
 * is attached to the tracker as metadata before the request and response messages are disposed.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Customer.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Customer.SubscriptionRetrieval
{
    public class SubscriptionRetrievalService : ISubscriptionRetrievalService
    {
        private const string ServiceDiagnosticsName = "SubscriptionRetrievalService";
        private const string OperationDiagnosticsName = "GetSubscription";
        /// <summary>
        /// Metadata key under which each call records either the error tag or "Success".
        /// </summary>
        private const string DiagnosticsMetaDataKey = "GetSubscriptionResult";

        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<JObject, SubscriptionRetrievalResult> _resultFactory;
        private readonly ServerConfiguration _serverConfiguration;

        public SubscriptionRetrievalService(
            IDiagnosticsTracker diagnosticsTracker,
            IHttpRequestFactory requestFactory,
            IHttpConnection httpConnection,
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<JObject, SubscriptionRetrievalResult> resultFactory,
            ServerConfiguration serverConfiguration)
        {
            _diagnosticsTracker = diagnosticsTracker;
            _requestFactory = requestFactory;
            _httpConnection = httpConnection;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _serverConfiguration = serverConfiguration;
        }

        public async Task<ServiceResult<SubscriptionRetrievalResult>> GetSubscription(string subscriptionNumber, CancellationToken cancellationToken)
        {
            ServiceResult<SubscriptionRetrievalResult> serviceResult;

            using (var codeBlockPerformanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(ServiceDiagnosticsName, OperationDiagnosticsName))
            {
                HttpRequestMessageWithCookies request = null;
                HttpResponseMessageWithCookies response = null;

                try
                {
                    // SubscriptionPath is used as a format string; a template "subscriptions/{0}"
                    // with number "42" yields "subscriptions/42". A template needing more
                    // arguments throws FormatException, which the catch turns into an error
                    // result.
                    request = _requestFactory.CreateWithCookies(string.Format(_serverConfiguration.Api.SubscriptionPath, subscriptionNumber), HttpMethod.Get);
                    response = await _httpConnection.ExecuteRequestAsync(request, cancellationToken);
                    // The body is kept as an untyped JObject, so the result factory, not this
                    // service, decides how to read the subscription.
                    var jsonResult = await _responseProcessor.ProcessResponseWithCookies<JObject>(response, HttpResponseProcessingRules.DefaultProcessingRules);
                    serviceResult = _resultFactory.Convert(jsonResult);
                }
                catch (System.Exception ex)
                {
                    // Failures from building, sending or processing all become an error result
                    // from the same factory.
                    serviceResult = _resultFactory.Convert(ex);
                }

                // Placed after the try/catch so both paths tag the tracker: a result with no Error
                // records "Success", otherwise its ErrorTag.
                codeBlockPerformanceTracker.AddMetadata(DiagnosticsMetaDataKey, serviceResult.Error?.ErrorTag ?? "Success");
                request?.RequestMessage.TryDispose();
                response?.ResponseMessage.TryDispose();
            }

            return serviceResult;
        }
    }
}
