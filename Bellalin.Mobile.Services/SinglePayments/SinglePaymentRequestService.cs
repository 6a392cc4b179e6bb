/*
 * Fetches the details of a single payment request by POSTing it to a policy-specific path, without
 * retries and under the caller's cancellation token. Both the processed response and any exception
 * become a ServiceResult through the result factory. The outcome's error tag, or "Success", is
 * added to the performance tracker's metadata. The request and response messages are then disposed
 * on both paths.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.SinglePayments.Models;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Response;

namespace Bellalin.Mobile.Services.SinglePayments
{
    [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1516:ElementsMustBeSeparatedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
    public class SinglePaymentRequestService : ISinglePaymentRequestService
    {
        private const string SinglePaymentRequestServiceDiagnosticsName = "SinglePaymentRequestService";
        private const string SinglePaymentRequestOperationDiagnosticsName = "SinglePayment";
        /// <summary>
        /// Performance-tracker metadata key that holds either the result's error tag or "Success".
        /// </summary>
        private const string SinglePaymentResultDiagnosticsMetaDataKey = "SinglePaymentResult";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<SinglePaymentRequestResponse, SinglePaymentRequestResult> _resultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;

        public SinglePaymentRequestService(
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<SinglePaymentRequestResponse, SinglePaymentRequestResult> resultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            IHttpRequestFactory requestFactory,
            IHttpConnection httpConnection,
            ServerConfiguration serverConfig)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _resultFactory = resultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
        }

        public async Task<ServiceResult<SinglePaymentRequestResult>> GetPaymentDetails(string securePolicyNumber, SinglePaymentRequest singlePaymentRequest, CancellationToken cancellationToken)
        {
            // Assigned in both the try block and the catch block, so it is definitely set before
            // it is read below.
            ServiceResult<SinglePaymentRequestResult> result;
            using (ICodeBlockPerformanceTracker codeBlockPerformanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(SinglePaymentRequestServiceDiagnosticsName, SinglePaymentRequestOperationDiagnosticsName, null))
            {
                // Declared outside the try block so the disposal after the catch can reach them;
                // they stay null if the failure came before they were created.
                HttpRequestMessageWithCookies requestWithCookies = null;
                HttpResponseMessageWithCookies responseWithCookies = null;

                try
                {
                    String path = String.Format(_serverConfig.Api.PensionSinglePaymentRequestPath, securePolicyNumber);

                    requestWithCookies = _requestFactory.CreateWithCookies(path, System.Net.Http.HttpMethod.Post, singlePaymentRequest);
                    // Cancellation through the caller's token surfaces as an exception and is
                    // converted in the catch block like any other failure.
                    responseWithCookies = await _httpConnection.ExecuteRequestAsync(requestWithCookies, cancellationToken, false);
                    SinglePaymentRequestResponse singlePaymentResponse = await _responseProcessor.ProcessResponse<SinglePaymentRequestResponse>(responseWithCookies.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules);
                    result = _resultFactory.Convert(singlePaymentResponse);
                }
                catch (Exception exception)
                {
                    // Every exception, including network, processing and cancellation errors,
                    // becomes a result rather than propagating.
                    result = _resultFactory.Convert(exception);
                }

                // For example, a result with a null Error records "Success", while one whose Error
                // has tag T records T.
                codeBlockPerformanceTracker.AddMetadata(SinglePaymentResultDiagnosticsMetaDataKey, result?.Error != null ? result.Error.ErrorTag : "Success");

                // Runs after both paths; the null-conditional operators skip messages that were
                // never created.
                requestWithCookies?.RequestMessage.TryDispose();
                responseWithCookies?.ResponseMessage.TryDispose();
            }

            return result;
        }
    }
}
