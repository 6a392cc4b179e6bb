/*
 * Presents bank transfer details for a single payment. Amount, account name, reference, account
 * number and sort code each appear as a title-value element with an action, alongside a payment
 * instructions string. SetUp receives the done and need-help commands, each taking a string, which
 * match the DoneViewModel and NeedHelpViewModel elements.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface ISinglePaymentBacsPayCalsaroChildViewModel
    {
        /// <summary>
        /// Progress here is a step counter, unlike the progress indicator type used by the
        /// beneficiaries screens.
        /// </summary>
        ElementStepCounterViewModel ProgressIndicatorViewModel { get; }
        void SetUp(IAsyncCommand<string> doneCommand, IAsyncCommand<string> needHelpCommand);
        string PaymentInstructions { get; }
        ElementTitleValueWithActionViewModel PaymentAmountViewModel { get; }
        ElementTitleValueWithActionViewModel AccountNameViewModel { get; }
        ElementTitleValueWithActionViewModel PaymentReferenceViewModel { get; }
        ElementTitleValueWithActionViewModel AccountNumberViewModel { get; }
        ElementTitleValueWithActionViewModel SortCodeViewModel { get; }
        ElementActionViewModel DoneViewModel { get; }
        ElementActionViewModel NeedHelpViewModel { get; }
    }
}
