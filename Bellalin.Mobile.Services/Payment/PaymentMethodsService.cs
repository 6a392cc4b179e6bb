/*
 * Asks the server for the payment methods available to a journey by posting a
 * PaymentMethodsRequest to the configured payment methods path. The body is built once from the
 * caller's amount, journey and context plus the device platform and app version; each attempt
 * inside the standard resilience policy then creates and sends a new HTTP message and converts the
 * processed reply through the result factory. An exception escaping the retries becomes an error
 * result, the retry callback records per-attempt error tags in session metadata, and the outcome's
 * error tag or "Success" is added to a performance tracker disposed in the finally block.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Models.Payment;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.Payment.Models;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Support.Http.Response;
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Services.Payment
{
    public class PaymentMethodsService : IPaymentMethodsService
    {
        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _httpRequestFactory;
        private readonly IHttpResponseProcessor _httpResponseProcessor;
        private readonly IRestServiceResultFactory<PaymentMethodsResponse, PaymentMethodsServiceResult> _paymentMethodsResponseMapper;
        private readonly IHttpResilienceProvider _resilienceProvider;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfiguration;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IAppInfo _appInfo;
        private const string PaymentMethodsServiceDiagnosticsName = "PaymentMethodsService";
        private const string GetAvailablePaymentMethodsDiagnosticsName = "GetAvailablePaymentMethods";
        private const string GetAvailablePaymentMethodsResultDiagnosticsMetaDataKey = "GetAvailablePaymentMethodsResult";
        /// <summary>
        /// Prefix for per-attempt session metadata keys; attempt 3 is stored as
        /// "GetAvailablePaymentMethodsRetryErrorResult+3".
        /// </summary>
        private const string GetAvailablePaymentMethodsResultDiagnosticsRetryErrorMetadataKey = 
            "GetAvailablePaymentMethodsRetryErrorResult";

        public PaymentMethodsService(IHttpConnection httpConnection,
            IHttpRequestFactory httpRequestFactory,
            IHttpResponseProcessor httpResponseProcessor,
            IRestServiceResultFactory<PaymentMethodsResponse, PaymentMethodsServiceResult> paymentMethodsResponseMapper,
            IHttpResilienceProvider resilienceProvider,
            IDiagnosticsTracker diagnosticsTracker,
            IDeviceInfo deviceInfo,
            IAppInfo appInfo,
            ServerConfiguration serverConfiguration)
        {
            _httpConnection = httpConnection;
            _httpRequestFactory = httpRequestFactory;
            _httpResponseProcessor = httpResponseProcessor;
            _paymentMethodsResponseMapper = paymentMethodsResponseMapper;
            _resilienceProvider = resilienceProvider;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfiguration = serverConfiguration;
            _deviceInfo = deviceInfo;
            _appInfo = appInfo;
        }

        public async Task<ServiceResult<PaymentMethodsServiceResult>> GetAvailablePaymentMethods(string journeyContext, decimal amount,
            JourneyRequiringPayment journeyRequiringPayment, CancellationToken cancellationToken)
        {
            // Validated before the performance tracker is created or any request is built.
            Throw.IfNullOrEmpty(journeyContext, nameof(journeyContext));

            // Shared by the retry lambda, the catch block and the metadata step.
            ServiceResult<PaymentMethodsServiceResult>? result = null;
            ICodeBlockPerformanceTracker performanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(
                PaymentMethodsServiceDiagnosticsName,
                GetAvailablePaymentMethodsDiagnosticsName);
            // Held outside the lambda so the request and response can be disposed after the
            // resilience call; each attempt overwrites them, so disposal sees the most recent
            // pair.
            HttpRequestMessage? httpRequest = null;
            HttpResponseMessage? httpResponse = null;
            try
            {
                // Body built once and reused by every attempt; the journey and platform go out as
                // their ToString text.
                var request = new PaymentMethodsRequest(amount, journeyRequiringPayment.ToString(), journeyContext,
                    _deviceInfo.Platform.ToString(), _appInfo.AppVersion);
                try
                {
                    await _resilienceProvider.ExecuteWithResilienceAsync(
                        HttpResiliencePolicy.StandardHttpResilience,
                        _serverConfiguration.Api.DefaultRetryCount, async () =>
                       {
                           // Each attempt creates a new POST message carrying the same body.
                           httpRequest = _httpRequestFactory.Create(_serverConfiguration.Api.PaymentMethodsPath,
                               HttpMethod.Post,
                               request);
                           httpResponse = await _httpConnection.ExecuteRequestAsync(
                               httpRequest,
                               cancellationToken);

                           var response = await _httpResponseProcessor.ProcessResponse<PaymentMethodsResponse>(
                               httpResponse,
                               HttpResponseProcessingRules.DefaultProcessingRules);

                           result = _paymentMethodsResponseMapper.Convert(response);
                       },
                        TrackRetryError);
                }
                catch (Exception httpEx)
                {
                    // An exception escaping the resilience wrapper becomes an error result instead
                    // of propagating.
                    result = _paymentMethodsResponseMapper.Convert(httpEx);
                }

                // A null result, or one with no Error, records "Success"; otherwise the error tag
                // is recorded.
                performanceTracker.AddMetadata(GetAvailablePaymentMethodsResultDiagnosticsMetaDataKey,
                    result?.Error != null ? result.Error.ErrorTag : "Success");

                // Releases the most recent attempt's messages once the result has been produced.
                httpRequest.TryDispose();
                httpResponse.TryDispose();

                return result;
            }
            finally
            {
                // Closes the timing block on every exit, including a thrown exception.
                performanceTracker?.Dispose();
            }
        }

        /// <summary>
        /// Retry callback: converts a failed attempt's exception only to read its error tag, then
        /// records the tag in session metadata keyed by attempt number.
        /// </summary>
        private void TrackRetryError(Exception ex, int retryAttempt)
        {
            string? errorTag = _paymentMethodsResponseMapper.Convert(ex).Error?.ErrorTag;
            // No entry is written when the exception maps to a null or empty tag.
            if (errorTag.IsNotNullOrEmpty())
            {
                ISessionMetaDataTracker sessionMetadataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
                sessionMetadataTracker.AddMetaDataToSession(
                    $"{GetAvailablePaymentMethodsResultDiagnosticsRetryErrorMetadataKey}+{retryAttempt}",
                    errorTag!);
            }
        }
    }
}
