using System;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Pensions.SinglePayment
{
    /// <summary>
    /// Buttons on the single payment form for the product named Calsaro. The tap callback is given
    /// through SetInvokeUserEventAction rather than SetUp.
    /// </summary>
    public interface ISinglePaymentInAppDetailCalsaroElementActions
    {
        IAsyncCommand AntiFinancialCrimeChecksCommand { get; }
        IAsyncCommand ResidentialStatusInfoCommand { get; }
        IAsyncCommand ResidentialStatusErrorCommand { get; }
        IAsyncCommand EmploymentStatusInfoCommand { get; }
        IAsyncCommand TaxReliefInfoCommand { get; }
        IAsyncCommand UnemployedPaymentDescriptionCommand { get; }
        IAsyncCommand SourceOfFundsInfoCommand { get; }
        IAsyncCommand BankAccountTypeErrorCommand { get; }

        /// <summary>
        /// Must be set before the commands run, because they raise their events through this
        /// action.
        /// </summary>
        void SetInvokeUserEventAction(Action<SinglePaymentDetailsEventType> invokeUserEvent);
    }
}
