/*
 * Sends a single payment to the server and returns the outcome as a ServiceResult, retrying failed
 * attempts through the HTTP resilience provider. MakeSinglePayment times the whole operation with
 * a performance tracker. Each attempt gets its own timeout token, builds the POST path from the
 * policy number, sends the request, processes the response and converts it into the shared
 * `result`. Between attempts HandleOnRetry records the error tag in session metadata under a key
 * numbered by retry and calls the caller's retry action. If the resilience call throws, the
 * exception is converted into the result instead and its tag is recorded.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Diagnostics.Performance;
using Bellalin.Mobile.Application.Support.Diagnostics.Session;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Models;
using Bellalin.Mobile.Services.Http.Response;
using Bellalin.Mobile.Services.SinglePayments.Models;
using Bellalin.Mobile.Services.Support.Http.Request;
using Bellalin.Mobile.Services.Support.Http.Resilience;
using Bellalin.Mobile.Services.Support.Http.Response;
using MakePaymentResult = Bellalin.Mobile.Models.Payment.MakePaymentResult;
using NativeSinglePaymentResponse = Bellalin.Mobile.Services.SinglePayments.Models.NativeSinglePaymentResponse;

namespace Bellalin.Mobile.Services.SinglePayments
{
    [SuppressMessage("Microsoft.StyleCop.CSharp.LayoutRules", "SA1516:ElementsMustBeSeparatedByBlankLine", Justification = "Reviewed. Suppression is OK here.")]
    public class NativeSinglePaymentsService : INativeSinglePaymentsService
    {
        /// <summary>
        /// Service and operation names under which the performance tracker times each
        /// MakeSinglePayment call.
        /// </summary>
        private const string NativeSinglePaymentServiceDiagnosticsName = "NativeSinglePaymentsService";
        private const string NativeSinglePaymentOperationDiagnosticsName = "NativeSinglePayment";

        /// <summary>
        /// Performance-tracker metadata key, written with "Success" only when the resilience call
        /// completes without throwing.
        /// </summary>
        private const string MakeSinglePaymentResultDiagnosticsMetaDataKey = "MakePaymentResult";
        /// <summary>
        /// Base session-metadata key for errors; HandleOnRetry appends "+" and the retry number,
        /// and the final failure uses it bare.
        /// </summary>
        private const string MakeSinglePaymentResultDiagnosticsErrorMetaDataKey = "MakeSinglePaymentError";

        private readonly IHttpConnection _httpConnection;
        private readonly IHttpRequestFactory _requestFactory;
        private readonly IHttpResponseProcessor _responseProcessor;
        private readonly IRestServiceResultFactory<NativeSinglePaymentResponse, MakePaymentResult> _makePaymentResultFactory;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly ServerConfiguration _serverConfig;
        private readonly IHttpResilienceProvider _httpResilienceProvider;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;

        public NativeSinglePaymentsService(
            IHttpResponseProcessor responseProcessor,
            IRestServiceResultFactory<NativeSinglePaymentResponse, MakePaymentResult> makePaymentResultFactory,
            IDiagnosticsTracker diagnosticsTracker,
            IHttpRequestFactory requestFactory,
            IHttpConnection httpConnection,
            ServerConfiguration serverConfig,
            IHttpResilienceProvider httpResilienceProvider,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider)
        {
            _httpConnection = httpConnection;
            _requestFactory = requestFactory;
            _responseProcessor = responseProcessor;
            _makePaymentResultFactory = makePaymentResultFactory;
            _diagnosticsTracker = diagnosticsTracker;
            _serverConfig = serverConfig;
            _httpResilienceProvider = httpResilienceProvider;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
        }

        public async Task<ServiceResult<MakePaymentResult>> MakeSinglePayment(string securePolicyNumber, SinglePaymentRequest singlePaymentRequest, int timeout, RetryConfiguration retryConfiguration)
        {
            // Only this argument is checked, because both RetryCount and RetryAction are read from
            // it below.
            Throw.IfNull(retryConfiguration, nameof(retryConfiguration));

            // Written inside the attempt lambda or in the catch block, so it holds whichever of
            // those ran last before returning.
            ServiceResult<MakePaymentResult> result = null;
            // The using block disposes the tracker on both the success and the exception path.
            using (ICodeBlockPerformanceTracker codeBlockPerformanceTracker = _diagnosticsTracker.GetCodeBlockPerformanceTracker(NativeSinglePaymentServiceDiagnosticsName, NativeSinglePaymentOperationDiagnosticsName, null))
            {
                try
                {
                    await _httpResilienceProvider.ExecuteWithResilienceAsync(
                        HttpResiliencePolicy.SinglePaymentHttpResilience,
                        retryConfiguration.RetryCount,
                        async () =>
                        {
                            // A new source is created for each attempt, so `timeout` limits one
                            // attempt rather than all retries together; it is disposed when the
                            // attempt ends.
                            using (CancellationTokenSource cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(timeout))
                            {
                                HttpRequestMessageWithCookies requestWithCookies = null;
                                HttpResponseMessageWithCookies responseWithCookies = null;

                                // The configured path is a format string whose placeholder {0}
                                // receives the policy number.
                                String path = String.Format(_serverConfig.Api.PensionNativeSinglePaymentPath, securePolicyNumber);

                                requestWithCookies = _requestFactory.CreateWithCookies(path, System.Net.Http.HttpMethod.Post, singlePaymentRequest);
                                responseWithCookies = await _httpConnection.ExecuteRequestAsync(requestWithCookies, cancellationTokenSource.Token, false);

                                NativeSinglePaymentResponse nativeSinglePaymentResponse = await _responseProcessor.ProcessResponse<NativeSinglePaymentResponse>(responseWithCookies.ResponseMessage, HttpResponseProcessingRules.DefaultProcessingRules);
                                // A successful conversion sets the outer result; a later failing
                                // attempt could still replace it through the catch.
                                result = _makePaymentResultFactory.Convert(nativeSinglePaymentResponse);

                                requestWithCookies?.RequestMessage.TryDispose();
                                responseWithCookies?.ResponseMessage.TryDispose();
                            }
                        },
                        (exception, retryCount) => HandleOnRetry(exception, retryCount, () => { retryConfiguration.RetryAction?.Invoke(retryCount); }));
                    codeBlockPerformanceTracker?.AddMetadata(MakeSinglePaymentResultDiagnosticsMetaDataKey, "Success");
                }
                catch (Exception exception)
                {
                    // Reached when the resilience call throws; the exception is turned into the
                    // failed result returned to the caller.
                    result = _makePaymentResultFactory.Convert(exception);
                    // Reads Error.ErrorTag directly, relying on the exception conversion to always
                    // fill Error.
                    TrackError(MakeSinglePaymentResultDiagnosticsErrorMetaDataKey, result.Error.ErrorTag);
                }
            }

            return result;
        }

        /// <summary>
        /// Retry hook: records why the previous attempt failed, then runs the caller's callback.
        /// </summary>
        private void HandleOnRetry(Exception exception, int retryCount, Action callback)
        {
            // The exception is converted only to get its error tag; the converted result is
            // discarded, and a missing Error gives a null tag.
            string errorCode = _makePaymentResultFactory.Convert(exception).Error?.ErrorTag;
            if (errorCode.IsNotNullOrEmpty())
            {
                // For example, the second retry of a failure tagged T writes key
                // "MakeSinglePaymentError+2" with value T.
                TrackError($"{MakeSinglePaymentResultDiagnosticsErrorMetaDataKey}+{retryCount}", errorCode);
            }

            // Runs whether or not a tag was recorded, so the caller's retry action fires on every
            // retry.
            callback.Invoke();
        }

        /// <summary>
        /// Writes one key/value pair to the current diagnostics session's metadata.
        /// </summary>
        private void TrackError(string key, string message)
        {
            ISessionMetaDataTracker sessionMetaDataTracker = _diagnosticsTracker.GetSessionMetaDataTracker();
            sessionMetaDataTracker.AddMetaDataToSession(key, message);
        }
    }
}
