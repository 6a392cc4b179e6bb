/*
 * Describes the Calsaro choose-your-own fund allocation step. It has headings, a step counter, an
 * investment-approach notification, a list of expandable fund elements, and continue and need-help
 * actions. SetUp takes the continue, need-help and edit commands, plus optional
 * FundAllocationElementActionTags, the same tag type CreateExpandableFundElement accepts.
 * UserEvent reports taps as SinglePaymentFundAllocationEventArgs.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface ISinglePaymentFundAllocationCalsaroChooseYourOwnChildViewModel
    {
        event EventHandler<SinglePaymentFundAllocationEventArgs> UserEvent;
        void SetUp(IAsyncCommand<string> continueCommand, IAsyncCommand<string> needsHelpCommand, IAsyncCommand editCommand, FundAllocationElementActionTags actionTags = null);
        string MainHeadingText { get; }
        string MainHeadingDescription { get; }
        ElementTextActionViewModel SubHeadingTextActionViewModel { get; }
        string SubHeadingDescription { get; }
        ElementStepCounterViewModel ProgressIndicatorViewModel { get; }
        ElementContextualNotificationViewModel ChangeInvestmentApproachViewModel { get; }
        IList<ElementExpandableViewModel> FundAllocations { get; }
        ElementActionViewModel ContinueViewModel { get; }
        ElementActionViewModel NeedHelpViewModel { get; }
        /// <summary>
        /// Exposed so the owning code can ask for FundAllocations to be rebuilt.
        /// </summary>
        void UpdateFundAllocations();
    }
}
