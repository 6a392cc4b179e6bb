/*
 * Describes the review step of the beneficiaries journey. It holds a progress indicator, the
 * observable list of beneficiary elements, an update notice, a submit action and an exit command.
 * SetUp receives the onward-journey callback.
 */
using System;
using Acr.Collections;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
	public interface IReviewBeneficiariesChildViewModel
	{
		ElementProgressIndicatorViewModel ProgressIndicatorViewModel { get; }
		void SetUp(Action onwardJourneyAction);
		event EventHandler<ReviewBeneficiariesEventType> UserEvent;
		ObservableList<ElementViewModel> BeneficiariesViewModels { get; }
		ElementContextualNotificationViewModel UpdateInfoViewModel { get; }
		ElementActionViewModel SubmitActionViewModel { get; }
		IAsyncCommand ExitCommand { get; }
	}

	/// <summary>
	/// ExitTapped and ExitConfirmedTapped are separate values, so exiting can be split into a tap
	/// and a confirmation.
	/// </summary>
	public enum ReviewBeneficiariesEventType
	{
		ExitTapped,
		ExitConfirmedTapped,
		SubmitTapped
	}
}
