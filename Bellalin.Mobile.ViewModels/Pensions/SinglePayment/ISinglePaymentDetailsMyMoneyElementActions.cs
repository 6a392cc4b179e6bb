/*
 * Declares the commands behind the tappable info, error and link items of the single payment "my
 * money" form, plus a SetUp that receives a callback taking a SinglePaymentDetailsEventType, which
 * those commands can use to report a tap to the owner.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    public interface ISinglePaymentDetailsMyMoneyElementActions
    {
        IAsyncCommand PaymentDescriptionCommand { get; }
        IAsyncCommand EmploymentStatusInfoCommand { get; }
        IAsyncCommand ResidentialStatusInfoCommand { get; }
        IAsyncCommand ResidentialStatusErrorCommand { get; }
        IAsyncCommand TaxReliefInfoCommand { get; }
        IAsyncCommand SubtitleLinkCommand { get; }
        IAsyncCommand SourceOfFundsInfoCommand { get; }
        IAsyncCommand BankAccountTypeErrorCommand { get; }

        void SetUp(Action<SinglePaymentDetailsEventType> invokeUserEvent);
    }
}
