/*
 * SetUp must be called first: it stores the paid command, builds the step counter and card form,
 * and puts a key on the session if none is there. The form hands valid card details to
 * MakePayment. A ThreeDS2Required answer keeps the response on the journey and raises
 * ThreeDs2ChallengeRequired; the challenge result then returns through the form's second command
 * into MakePayment under the same key. A taken payment runs the paid command, and any other
 * outcome goes through FailPayment. Each step reads the session from the repository and saves it
 * back with Update.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Behaviors.Payment;
using Bellalin.Mobile.Models.Payment;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment.in_app.card_pay_calsaro
{
    /// <summary>
    /// Card payment step of a one-off pension payment: builds the card form from the payment
    /// options that the submit step left on the session's payment journey, then sends the card
    /// details (and any 3-D Secure challenge result) as the payment. The journey keeps the payment's
    /// idempotent key and the result that asked for a challenge, which the payment request reads.
    /// </summary>
    public class SinglePaymentCardPayCalsaroChildViewModel : BaseChildViewModel, ISinglePaymentCardPayCalsaroChildViewModel
    {
        /// <summary>
        /// Passed as both step counter arguments in SetUp.
        /// </summary>
        private const int NumberOfSteps = 4;

        private readonly IPaymentBehavior _paymentBehavior;
        private readonly ISynchronousBasicRepository<SinglePaymentSession> _sessionRepository;
        /// <summary>
        /// Null until SetUp runs; MakePayment skips it while it is still null.
        /// </summary>
        private IAsyncCommand<string> _paymentTakenCommand;
        private ElementStepCounterViewModel _progressIndicatorViewModel;
        private ElementAdyenCardDetailsViewModel _adyenCardDetailsViewModel;

        /// <summary>
        /// Reports the submit tap and whichever error message was shown.
        /// </summary>
        public event EventHandler<SinglePaymentCardPayEventType> UserEvent;
        /// <summary>
        /// Carries the payment response's provider data, which the view needs to run the 3-D Secure
        /// challenge.
        /// </summary>
        public event EventHandler<string> ThreeDs2ChallengeRequired;
        /// <summary>
        /// Raised after every failed attempt, once the key has been renewed, so the view clears the
        /// card form.
        /// </summary>
        public event EventHandler ResetCardDetailsComponent;

        public ElementStepCounterViewModel ProgressIndicatorViewModel
        {
            get => _progressIndicatorViewModel;
            private set => SetPropertyIfChanged(ref _progressIndicatorViewModel, value);
        }

        public ElementAdyenCardDetailsViewModel AdyenCardDetailsViewModel
        {
            get => _adyenCardDetailsViewModel;
            private set => SetPropertyIfChanged(ref _adyenCardDetailsViewModel, value);
        }

        public SinglePaymentCardPayCalsaroChildViewModel(IPaymentBehavior paymentBehavior,
            ISynchronousBasicRepository<SinglePaymentSession> sessionRepository)
        {
            _paymentBehavior = paymentBehavior;
            _sessionRepository = sessionRepository;
        }

        public void SetUp(IAsyncCommand<string> paymentTakenCommand)
        {
            _paymentTakenCommand = paymentTakenCommand;
            ProgressIndicatorViewModel = new ElementStepCounterViewModel(NumberOfSteps, NumberOfSteps);

            var session = _sessionRepository.Get<SinglePaymentSession>();
            // ??= keeps a key already on the journey, so calling SetUp again reuses it. Update
            // then saves the key for MakePayment, which reads the session afresh.
            session.PaymentJourney.IdempotentKeyGuid ??= Guid.NewGuid();
            _sessionRepository.Update(session);

            // Read without a null check, so the submit step must already have stored the available
            // payment methods on the journey.
            var methods = session.PaymentJourney.GetAvailablePaymentMethodsResult;
            // The pay button label puts the amount's currency string into PayButtonLabelFormat.
            // The two commands route card details and challenge results back into this class.
            AdyenCardDetailsViewModel = new ElementAdyenCardDetailsViewModel(session.PaymentAmount,
                string.Format(SinglePaymentCardPayCalsaroStrings.PayButtonLabelFormat, session.PaymentAmount.ToCurrencyString()),
                methods.ClientKey,
                methods.PaymentServiceProviderData,
                methods.ShouldCaptureCardHolderName,
                methods.ShouldCaptureBillingAddress,
                false,
                new NonMvvmCrossAsyncCommand<ElementAdyenCardDetailsResult>(OnCardDetailsResult),
                new NonMvvmCrossAsyncCommand<ElementAdyenThreeDs2Result>(OnThreeDs2Result));
        }

        private async Task OnCardDetailsResult(ElementAdyenCardDetailsResult cardDetails)
        {
            // A missing or invalid form sends only the error event: no payment call is made and
            // the key is left alone.
            if (cardDetails == null || !cardDetails.IsValid)
            {
                UserEvent?.Invoke(this, SinglePaymentCardPayEventType.InvalidCardDetailsErrorDisplayed);
                return;
            }

            UserEvent?.Invoke(this, SinglePaymentCardPayEventType.SubmitPaymentTapped);
            await MakePayment(cardDetails.ResultData);
        }

        private async Task OnThreeDs2Result(ElementAdyenThreeDs2Result challengeResult)
        {
            // A failed or missing challenge result counts as a generic failure and renews the key.
            // A good result is sent under the same key, while the journey still holds the response
            // that asked for the challenge.
            if (challengeResult == null || challengeResult.IsFailure)
            {
                FailPayment(SinglePaymentCardPayEventType.FailedErrorDisplayed);
                return;
            }

            await MakePayment(challengeResult.ResultData);
        }

        private async Task MakePayment(string paymentServiceProviderData)
        {
            var session = _sessionRepository.Get<SinglePaymentSession>();
            // The key goes as a string. A missing pension product sends a null policy number
            // rather than throwing.
            var result = await _paymentBehavior.MakePensionPayment(session.PaymentJourney.IdempotentKeyGuid.ToString(),
                session.PensionProduct?.SecurePolicyNumber, paymentServiceProviderData, null);
            var payment = result.ResultData;

            // A challenge continues this payment: the next request carries the challenge's transaction.
            session.PaymentJourney.PreviousMakePaymentResult =
                payment?.PaymentResponse?.PaymentStatus == PaymentStatus.ThreeDS2Required ? payment : null;
            // Saved before any event fires, so a handler that reads the session sees the stored
            // challenge response, or its removal.
            _sessionRepository.Update(session);

            // PaymentTaken is checked before the status switch, and this path leaves the key
            // unchanged.
            if (payment?.SinglePaymentStatus == SinglePaymentStatus.PaymentTaken)
            {
                if (_paymentTakenCommand != null)
                {
                    await _paymentTakenCommand.ExecuteAsync(null);
                }
                return;
            }

            // A null result or response falls to the default case. For example, a Declined status
            // gives TransactionDeclinedErrorDisplayed, and an unlisted status gives
            // FailedErrorDisplayed.
            switch (payment?.PaymentResponse?.PaymentStatus)
            {
                case PaymentStatus.ThreeDS2Required:
                    ThreeDs2ChallengeRequired?.Invoke(this, payment.PaymentResponse.PaymentServiceProviderData);
                    break;
                case PaymentStatus.Declined:
                    FailPayment(SinglePaymentCardPayEventType.TransactionDeclinedErrorDisplayed);
                    break;
                case PaymentStatus.Refused:
                    FailPayment(SinglePaymentCardPayEventType.TransactionRefusedErrorDisplayed);
                    break;
                default:
                    FailPayment(SinglePaymentCardPayEventType.FailedErrorDisplayed);
                    break;
            }
        }

        /// <summary>
        /// A failed attempt gets a fresh key and an empty card form, so the next attempt is a new payment.
        /// </summary>
        private void FailPayment(SinglePaymentCardPayEventType errorShown)
        {
            // The new key and the cleared result are saved before the events, so a retry started
            // from a handler already uses the fresh state.
            var session = _sessionRepository.Get<SinglePaymentSession>();
            session.PaymentJourney.IdempotentKeyGuid = Guid.NewGuid();
            session.PaymentJourney.PreviousMakePaymentResult = null;
            _sessionRepository.Update(session);
            UserEvent?.Invoke(this, errorShown);
            ResetCardDetailsComponent?.Invoke(this, EventArgs.Empty);
        }
    }
}
