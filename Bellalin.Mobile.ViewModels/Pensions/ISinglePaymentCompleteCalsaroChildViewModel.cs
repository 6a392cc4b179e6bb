/*
 * Describes the completion screen after a single payment. It has a main image, an optional
 * confirmation email link text and tag, a send-payment message flag, a bank-details command, a
 * disclaimer, and a close action whose command SetUp receives.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface ISinglePaymentCompleteCalsaroChildViewModel
    {
        ImageData MainImageData { get; }
        void SetUp(IAsyncCommand<string> closeCommand);
        (string LinkText, string LinkTappedTag)? ConfirmationEmailMessage { get; }
        bool ShowSendPaymentMessage { get; }
        IAsyncCommand ShowBankDetailsCommand { get; }
        string TransactionCompletionDisclaimer { get; }
        ElementActionViewModel CloseActionViewModel { get; }
    }
}
