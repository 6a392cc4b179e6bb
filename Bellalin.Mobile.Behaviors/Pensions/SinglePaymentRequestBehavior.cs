/*
 * Asks the payment service for payment details on one policy and keeps the answer in the
 * single-payment session. The customer comes from the async repository and supplies the secure
 * policy number. The request body is built by the creator from the current session, then sent with
 * a cancellation token whose timeout comes from server configuration. On success the returned
 * account details are written back into the same session repository and a success event is
 * published. Failures are mapped to domain errors, published as failure events and returned in the
 * Result.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using Bellalin.Mobile.Behaviors.Errors;
using Bellalin.Mobile.Models.Customer;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Results;
using Bellalin.Mobile.Models.Results.Errors;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Services;
using Bellalin.Mobile.Services.SinglePayments;

namespace Bellalin.Mobile.Behaviors.Pensions
{
    using Customer = Bellalin.Mobile.Models.Customer.Customer;
    public class SinglePaymentRequestBehavior : ISinglePaymentRequestBehavior
    {
        private readonly IBasicRepository<Customer> _customerRepository;
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly ISinglePaymentRequestService _paymentRequestService;
        private readonly IServiceToDomainErrorMapper _serviceToDomainErrorMapper;
        private readonly ICancellationTokenSourceProvider _tokenSourceProvider;
        private readonly ISinglePaymentRequestCreator _requestCreator;
        private readonly IEventBusPublisher _eventPublisher;
        /// <summary>
        /// Only Api and its DefaultTimeoutSeconds are read, and Api is null-checked before use.
        /// </summary>
        private readonly ServerConfiguration _serverConfig;

        public SinglePaymentRequestBehavior(
            IBasicRepository<Customer> customerRepository,
            ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            ISinglePaymentRequestService paymentRequestService,
            ICancellationTokenSourceProvider tokenSourceProvider,
            ISinglePaymentRequestCreator requestCreator,
            IEventBusPublisher eventPublisher,
            IServiceToDomainErrorMapper serviceToDomainErrorMapper,
            ServerConfiguration serverConfig)
        {
            _customerRepository = customerRepository;
            _sessionRepository = sessionRepository;
            _paymentRequestService = paymentRequestService;
            _tokenSourceProvider = tokenSourceProvider;
            _requestCreator = requestCreator;
            _serverConfig = serverConfig;
            _serviceToDomainErrorMapper = serviceToDomainErrorMapper;
            _eventPublisher = eventPublisher;
        }

        /// <summary>
        /// Fetches payment details for the policy, copies them into the session and publishes a
        /// success or failure event; every path returns a Result and publishes exactly one event.
        /// </summary>
        public async Task<Result> MakeSinglePaymentRequest(string policyNumber)
        {
            // Any exception from the repositories, the creator, the service or the publisher lands
            // in the catch below and becomes an UnknownError.
            try
            {
                // Awaited before the request is built, so the creator always sees the session as
                // it stands after this read.
                var customer = await _customerRepository.Get<Customer>();

                // A missing customer or a policy the customer does not hold leaves the secure
                // number null, which takes the failure branch below.
                var securePolicyNumber = customer?.GetProduct(policyNumber)?.SecurePolicyNumber;

                // Very basic payment request, no need for more fields at this moment
                var singlePaymentRequest = _requestCreator.CreateRequest();

                // Missing server API settings are checked here because the timeout below reads
                // them.
                if (singlePaymentRequest != null
                    && _serverConfig.Api != null
                    && securePolicyNumber.IsNotNullOrEmpty())
                {
                    // The source is disposed when the block ends on either branch, which stops its
                    // timeout once the call has finished.
                    using (var source = _tokenSourceProvider.GetCancellationTokenSource(_serverConfig.Api.DefaultTimeoutSeconds))
                    {
                        // The token carries the configured timeout, for example 30 seconds when
                        // DefaultTimeoutSeconds is 30.
                        var serviceResult = await _paymentRequestService.GetPaymentDetails(securePolicyNumber, singlePaymentRequest, source.Token);

                        // Result is OK
                        if (serviceResult.ResultData != null)
                        {
                            // The session is updated only on success, so a failed call keeps
                            // whatever details were stored before.
                            var sessionModel = _sessionRepository.Get<SinglePaymentSession>();

                            // Only these five fields are overwritten; every other answer in the
                            // session keeps its value.
                            sessionModel.DestinationEmailAddress = serviceResult.ResultData.DestinationEmailAddress;
                            sessionModel.Beneficiary = serviceResult.ResultData.Beneficiary;
                            sessionModel.UniqueAccountReference = serviceResult.ResultData.UniqueAccountReference;
                            sessionModel.AccountNumber = serviceResult.ResultData.AccountNumber;
                            sessionModel.SortCode = serviceResult.ResultData.SortCode;

                            // The creator reads SortCode and AccountNumber from this session, so a
                            // later request built by it carries the values stored here.
                            _sessionRepository.Update(sessionModel);

                            // Push event
                            _eventPublisher.PublishEvent(new SinglePaymentRequestSuccessEvent(securePolicyNumber));

                            // Return Success
                            return new Result();
                        }
                        else
                        {
                            // The same mapped error goes into both the event and the Result, so
                            // listeners and the caller see the same error.
                            var paymentServiceResultError = _serviceToDomainErrorMapper.MapServiceError(serviceResult.Error);

                            _eventPublisher.PublishEvent(new SinglePaymentRequestFailureEvent(paymentServiceResultError));

                            // Return Failure
                            var result = new Result(paymentServiceResultError);

                            // Logs the service error tag, or a fixed message when the service
                            // returned no error.
                            Logger.Log(serviceResult.Error?.ErrorTag ?? "service.GetPaymentDetails() Result is null");
                            // The failure event is published before the log line, so listeners are
                            // told even if logging is slow.
                            return result;
                        }
                    }
                }
                else
                {
                    // One UnknownError covers all three missing inputs, so the log below is the
                    // only place that tells them apart.
                    var error = new UnknownError();

                    _eventPublisher.PublishEvent(new SinglePaymentRequestFailureEvent(error));

                    // Return Failure
                    var result = new Result(error);

                    // A null value interpolates as empty text, so the missing item shows as a
                    // blank after its colon.
                    Logger.Log($"singlePaymentRequest: {singlePaymentRequest} or " +
                               $"{nameof(_serverConfig)}.{nameof(_serverConfig.Api)}: {_serverConfig.Api} or " +
                               $"{nameof(securePolicyNumber)}: {securePolicyNumber} is null");
                    return result;
                }
            }
            catch (Exception)
            {
                // The exception itself is neither logged nor rethrown; callers only see an
                // UnknownError in the Result and in the failure event.
                var error = new UnknownError();

                _eventPublisher.PublishEvent(new SinglePaymentRequestFailureEvent(error));

                return new Result(error);
            }
        }
    }
}
