/*
 * Builds the card PaymentRequest for a single payment from the stored session, the device platform
 * and the configured redirect URL. The previous payment result stored in the session picks the
 * request kind: none means a first, authenticated card attempt; a ChallengeRequired response means
 * the follow-up to that challenge.
 */
using System;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Models.Payment;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Behaviors.Payment
{
    public class PaymentRequestCreator : IPaymentRequestCreator
    {
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        private readonly IDeviceInfo _deviceInfo;
        private readonly CardPaymentConfiguration _cardPaymentConfig;

        public PaymentRequestCreator(
            ISynchronousBasicRepository<SinglePaymentSession> sessionRepository,
            IDeviceInfo deviceInfo,
            CardPaymentConfiguration cardPaymentConfig)
        {
            _sessionRepository = sessionRepository;
            _deviceInfo = deviceInfo;
            _cardPaymentConfig = cardPaymentConfig;
        }

        public PaymentRequest CreateRequest(string idempotentKey, string paymentServiceProviderData)
        {
            // The session must already hold a PaymentJourney with a
            // GetAvailablePaymentMethodsResult, or the reads below throw NullReferenceException.
            var sessionModel = _sessionRepository.Get<SinglePaymentSession>();
            var previousPaymentResult = sessionModel.PaymentJourney.PreviousMakePaymentResult;

            var paymentRequest = new PaymentRequest
            {
                IdempotentKey = idempotentKey,
                RedirectUrl = _cardPaymentConfig.RedirectUrl,
                Channel = _deviceInfo.Platform,
                PaymentServiceProvider = sessionModel.PaymentJourney.GetAvailablePaymentMethodsResult.PaymentServiceProvider,
                PaymentServiceProviderData = paymentServiceProviderData
            };

            if (previousPaymentResult == null)
            {
                // No earlier attempt in this journey, so this is the initial card request with no
                // transaction id.
                paymentRequest.RequestType = PaymentRequestType.AuthenticatedCard;
            }
            else if (previousPaymentResult.PaymentResponse.PaymentStatus == PaymentStatus.ChallengeRequired)
            {
                // Carries the transaction id and the provider data from the challenge response so
                // that this request answers that same transaction.
                paymentRequest.TransactionId = previousPaymentResult.PaymentResponse.TransactionId;
                paymentRequest.RequestType = PaymentRequestType.AvailableChallenge;
                paymentRequest.PreviousPaymentServiceProviderData = previousPaymentResult.PaymentResponse.PaymentServiceProviderData;
            }
            else
            {
                // Any other earlier status, such as one that already finished, cannot be followed
                // by another request, so creation fails before anything is sent.
                throw new InvalidOperationException("Cannot create request when previous response has a payment " + $"status of \"{previousPaymentResult.PaymentResponse.PaymentStatus}\"");
            }

            return paymentRequest;
        }
    }
}
