/*
 * Declares the card payment step: an Adyen card details element, a step counter, and a command
 * passed to SetUp named for a taken payment. Besides UserEvent, it raises
 * ThreeDs2ChallengeRequired, which carries a string, and ResetCardDetailsComponent, which carries
 * no data.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
	/// <summary>
	/// One set mixes user taps, displayed error kinds and a timeout, all reported through
	/// UserEvent.
	/// </summary>
	public enum SinglePaymentCardPayEventType
	{
		CallUsErrorCallButtonTapped,
		CallUsErrorDisplayed,
		FailedErrorDisplayed,
		InvalidCardDetailsErrorDisplayed,
		SubmitPaymentTapped,
		TransactionDeclinedErrorDisplayed,
		TransactionRefusedErrorDisplayed,
		PaymentTimeout
    }

	public interface ISinglePaymentCardPayCalsaroChildViewModel
	{
		event EventHandler<SinglePaymentCardPayEventType> UserEvent;
		void SetUp(IAsyncCommand<string> paymentTakenCommand);
		event EventHandler<string> ThreeDs2ChallengeRequired;
		event EventHandler ResetCardDetailsComponent;

		ElementStepCounterViewModel ProgressIndicatorViewModel { get; }
		ElementAdyenCardDetailsViewModel AdyenCardDetailsViewModel { get; }
	}
}
