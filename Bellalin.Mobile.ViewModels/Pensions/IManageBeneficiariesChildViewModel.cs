/*
 * Defines the state of the manage-beneficiaries screen. It holds element view models for progress,
 * banner, add, information and continue, an observable list of beneficiary elements, a total
 * percentage string and a footer error. SetUp receives the continue, edit and add callbacks.
 * UserEvent reports taps as ManageBeneficiariesEventType values.
 */
using System;
using Acr.Collections;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
	public interface IManageBeneficiariesChildViewModel
    {
        ElementProgressIndicatorViewModel ProgressIndicatorViewModel { get; }
        ElementBannerViewModel BannerViewModel { get; }
        ElementInputFormActionViewModel AddActionViewModel { get; }
        ElementContextualNotificationViewModel InformationContextualNotificationViewModel { get; }
        ElementActionViewModel ContinueActionViewModel { get; }
        string AllocationTotalPercentage { get; }
        /// <summary>
        /// The edit callback receives an int rather than a beneficiary object.
        /// </summary>
        void SetUp(Action continueAction, Action<int> editAction, Action addAction);
        IAsyncCommand ExitCommand { get; }
        event EventHandler<ManageBeneficiariesEventType> UserEvent;
        ObservableList<ElementViewModel> BeneficiariesElements { get; }
        void ProcessPendingTransactions();
        string FooterError { get; }
        /// <summary>
        /// This is nullable, so "no count" can be told apart from a count of zero.
        /// </summary>
        int? BeneficiariesElementsCount { get; }
    }

    /// <summary>
    /// The delete flow has separate values for the first tap, cancel and confirm, and the limit
    /// notice has its own call and dismiss values.
    /// </summary>
    public enum ManageBeneficiariesEventType
	{
		CallTapped,
		ContinueTapped,
		EditTapped,
		LimitCallTapped,
		LimitDismissTapped,
		DeleteTapped,
		DeleteCancelTapped,
		DeleteConfirmTapped,
		ExitTapped
	}
}
