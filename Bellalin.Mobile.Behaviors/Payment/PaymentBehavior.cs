/*
 * Runs the two server calls of a card payment, fetching the available payment methods and then
 * making a pension single payment, and turns each service result into a domain Result. A service
 * result counts as success only when its ResultData is non-null; otherwise its Error goes through
 * the service-to-domain error mapper. The payment call first builds a PaymentRequest from the
 * stored single payment session, then wraps it in a SinglePaymentRequest built from that same
 * session. Both calls take their timeout from the configured PaymentTimeoutSeconds.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Behaviors.Pensions;
using Bellalin.Mobile.Models.Payment;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.SinglePayments;
using Bellalin.Mobile.Services.SinglePayments.Models;
using MakePaymentResult = Bellalin.Mobile.Models.Payment.MakePaymentResult;
using IPaymentMethodsService = Bellalin.Mobile.Services.Payment.IPaymentMethodsService;

namespace Bellalin.Mobile.Behaviors.Payment
{
    public class PaymentBehavior : IPaymentBehavior
    {
        private readonly IPaymentMethodsService _paymentMethodsService;
        private readonly INativeSinglePaymentsService _nativeSinglePaymentsService;
        private readonly ISinglePaymentRequestCreator _singlePaymentRequestCreator;
        private readonly IPaymentRequestCreator _paymentRequestCreator;
        private readonly ICancellationTokenSourceProvider _cancellationTokenSourceProvider;
        private readonly IServiceToDomainErrorMapper _serviceToDomainErrorMapper;
        private readonly ServerConfiguration _serverConfiguration;

        public PaymentBehavior(
            IPaymentMethodsService paymentMethodsService,
            INativeSinglePaymentsService nativeSinglePaymentsService,
            ISinglePaymentRequestCreator singlePaymentRequestCreator,
            IPaymentRequestCreator paymentRequestCreator,
            ICancellationTokenSourceProvider cancellationTokenSourceProvider,
            IServiceToDomainErrorMapper serviceToDomainErrorMapper,
            ServerConfiguration serverConfiguration)
        {
            _paymentMethodsService = paymentMethodsService;
            _nativeSinglePaymentsService = nativeSinglePaymentsService;
            _singlePaymentRequestCreator = singlePaymentRequestCreator;
            _paymentRequestCreator = paymentRequestCreator;
            _cancellationTokenSourceProvider = cancellationTokenSourceProvider;
            _serviceToDomainErrorMapper = serviceToDomainErrorMapper;
            _serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Success is tested on ResultData alone, so a result that carries both data and an error
        /// still counts as success here.
        /// </summary>
        public async Task<Result<GetAvailablePaymentMethodsResult>> GetAvailablePaymentMethods(string journeyContext, decimal amount, JourneyRequiringPayment journeyRequiringPayment)
        {
            // The using declaration keeps the token source alive until the method returns, which
            // is after the awaited call completes, so cancellation stays armed for the whole
            // request.
            using var cancellationTokenSource = _cancellationTokenSourceProvider.GetCancellationTokenSource(_serverConfiguration.Api.PaymentTimeoutSeconds);

            var paymentMethodsServiceResult = await _paymentMethodsService.GetAvailablePaymentMethods(journeyContext, amount, journeyRequiringPayment, cancellationTokenSource.Token);

            if (paymentMethodsServiceResult.ResultData != null)
            {
                // Copies the five provider fields into a domain result; PaymentRequestCreator
                // later reads PaymentServiceProvider from the session's stored copy of this
                // result.
                return new Result<GetAvailablePaymentMethodsResult>(new GetAvailablePaymentMethodsResult(
                    paymentMethodsServiceResult.ResultData.PaymentServiceProvider,
                    paymentMethodsServiceResult.ResultData.PaymentServiceProviderData,
                    paymentMethodsServiceResult.ResultData.ClientKey,
                    paymentMethodsServiceResult.ResultData.ShouldCaptureCardHolderName,
                    paymentMethodsServiceResult.ResultData.ShouldCaptureBillingAddress));
            }

            return new Result<GetAvailablePaymentMethodsResult>(_serviceToDomainErrorMapper.MapServiceError(paymentMethodsServiceResult.Error));
        }

        /// <summary>
        /// Builds both requests before any network call, so an invalid previous payment state makes
        /// PaymentRequestCreator throw InvalidOperationException and nothing is sent.
        /// </summary>
        public async Task<Result<MakePaymentResult>> MakePensionPayment(string idempotentKey, string securePolicyNumber, string paymentServiceProviderData, RetryConfiguration retryConfiguration)
        {
            var paymentRequest = _paymentRequestCreator.CreateRequest(idempotentKey, paymentServiceProviderData);
            var singlePaymentRequest = _singlePaymentRequestCreator.CreateRequest(paymentRequest);

            // Unlike the methods call, this one passes the timeout in seconds and the retry
            // configuration to the service instead of a cancellation token.
            var makePaymentServerResult = await _nativeSinglePaymentsService.MakeSinglePayment(securePolicyNumber, singlePaymentRequest, _serverConfiguration.Api.PaymentTimeoutSeconds, retryConfiguration);

            Result<MakePaymentResult> makePaymentResult;

            if (makePaymentServerResult.ResultData != null)
            {
                makePaymentResult = new Result<MakePaymentResult>(new MakePaymentResult
                {
                    SinglePaymentStatus = makePaymentServerResult.ResultData.SinglePaymentStatus,
                    PaymentResponse = makePaymentServerResult.ResultData.PaymentResponse
                });
            }
            else
            {
                // With no ResultData, the service's Error is mapped to a domain error even if it
                // is null.
                makePaymentResult = new Result<MakePaymentResult>(_serviceToDomainErrorMapper.MapServiceError(makePaymentServerResult.Error));
            }

            return makePaymentResult;
        }
    }
}
