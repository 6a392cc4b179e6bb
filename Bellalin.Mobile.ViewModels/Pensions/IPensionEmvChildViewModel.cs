/*
 * Exposes estimated fund value and estimated income as low, medium and high strings for one
 * policy, after SetUp receives its secure policy number. A growth-rates info command is also
 * exposed. Two events, PopupShown and PensionIllustrationShown, carry no data of their own.
 */
using System;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Pensions
{
    public interface IPensionEmvChildViewModel
    {
        IAsyncCommand GrowthRatesInfoCommand { get; }
        string EstimatedFundValueLow { get; }
        string EstimatedFundValueMedium { get; }
        string EstimatedFundValueHigh { get; }
        string EstimatedIncomeLow { get; }
        string EstimatedIncomeMedium { get; }
        string EstimatedIncomeHigh { get; }
        void SetUp(string securePolicyNumber);
        event EventHandler PopupShown;
        event EventHandler PensionIllustrationShown;
    }
}
