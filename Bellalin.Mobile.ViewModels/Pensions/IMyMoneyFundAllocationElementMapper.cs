/*
 * Builds coloured-edge container elements for the MyMoney single-payment fund allocation screen:
 * one per Fund, and one for the cash fund. Both methods report taps as
 * SinglePaymentFundAllocationEventType values.
 */
using System;
using Bellalin.Mobile.Models.Pension;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface IMyMoneyFundAllocationElementMapper
    {
        ElementColoredEdgeContainerViewModel CreateFundViewModel(
            Fund fund,
            string securePolicyNumber,
            Action<string> onInput,
            Action<SinglePaymentFundAllocationEventType> onActionTag);

        /// <summary>
        /// This method takes no Fund, only callbacks.
        /// </summary>
        ElementColoredEdgeContainerViewModel CreateCashFundViewModel(
            Action onCallUs,
            Action<SinglePaymentFundAllocationEventType> onActionTag);
    }
}
