/*
 * Describes the MyMoney managed fund allocation step. It has one expandable allocation element, an
 * investment-approach notification, and continue and need-help actions whose commands SetUp
 * receives. OnUserEvent reports taps as SinglePaymentFundAllocationEventArgs, as the Calsaro
 * managed variant does.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
	public interface ISinglePaymentFundAllocationMyMoneyManagedChildViewModel
	{
		void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand);
		event System.EventHandler<SinglePaymentFundAllocationEventArgs> OnUserEvent;
		ElementStepCounterViewModel ProgressIndicatorViewModel { get; }
		ElementExpandableViewModel FundAllocationViewModel { get; }
		ElementContextualNotificationViewModel ChangeInvestmentApproachViewModel { get; }
		ElementActionViewModel ContinueViewModel { get; }
		ElementActionViewModel NeedHelpViewModel { get; }
	}

}
