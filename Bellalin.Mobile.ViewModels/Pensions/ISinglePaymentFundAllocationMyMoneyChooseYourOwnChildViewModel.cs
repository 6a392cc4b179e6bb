/*
 * Describes the MyMoney choose-your-own fund allocation step. It holds coloured-edge fund
 * elements, a percentage-left string and an over-limit flag. It extends INotifyPropertyChanged, so
 * views can bind to PercentageLeftToAllocate and IsTotalPercentOverLimit as they change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
	public interface ISinglePaymentFundAllocationMyMoneyChooseYourOwnChildViewModel : INotifyPropertyChanged
	{
		event System.EventHandler<SinglePaymentFundAllocationEventArgs> UserEvent;

		void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needsHelpCommand);

		ElementStepCounterViewModel ProgressIndicatorViewModel { get; }
		ElementContextualNotificationViewModel ChangeInvestmentApproachViewModel { get; }
		/// <summary>
		/// The element type matches what IMyMoneyFundAllocationElementMapper returns.
		/// </summary>
		IList<ElementColoredEdgeContainerViewModel> FundAllocations { get; }
		string PercentageLeftToAllocate { get; }
		bool IsTotalPercentOverLimit { get; }
		ElementActionViewModel ContinueViewModel { get; }
		ElementActionViewModel NeedHelpViewModel { get; }
	}
}
