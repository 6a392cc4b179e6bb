/*
 * Holds three asynchronous callbacks, one per payment route: single payment online, single payment
 * in the app, and regular payments.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Pension
{
    [ExcludeFromCodeCoverage]
    public sealed class MakePaymentsOperationModel
    {
        public Func<Task> NavigateToSinglePaymentOnlineAction { get; set; }
        public Func<Task> NavigateToSinglePaymentInAppAction { get; set; }
        public Func<Task> NavigateToRegularPaymentsAction { get; set; }
    }
}
