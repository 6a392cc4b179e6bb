/*
 * Describes the Calsaro managed fund allocation step, where one expandable element shows the
 * allocation instead of a list. Text properties supply the allocation headings and a
 * no-investment-strategy message. SetUp takes the continue and need-help commands, and OnUserEvent
 * reports taps as SinglePaymentFundAllocationEventArgs.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface ISinglePaymentFundAllocationCalsaroManagedChildViewModel
    {
        event EventHandler<SinglePaymentFundAllocationEventArgs> OnUserEvent;
        void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needHelpCommand);
        string AllocationOfFunds { get; }
        string BasedAllocationOfFunds { get; }
        string FundAllocation { get; }
        string MonthlyPaymentAllocationNoInvestmentStrategyManaged { get; }
        ElementStepCounterViewModel ProgressIndicatorViewModel { get; }
        /// <summary>
        /// A single element, unlike the FundAllocations list in the choose-your-own variant.
        /// </summary>
        ElementExpandableViewModel FundAllocationViewModel { get; }
        ElementContextualNotificationViewModel ChangeInvestmentApproachViewModel { get; }
        ElementActionViewModel ContinueViewModel { get; }
        ElementActionViewModel NeedHelpViewModel { get; }
    }
}
