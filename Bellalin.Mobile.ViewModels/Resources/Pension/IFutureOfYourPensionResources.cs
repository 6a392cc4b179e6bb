/*
 * Exposes seven get-only texts, and a concrete implementing class supplies each one.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IFutureOfYourPensionResources
    {
        string HeaderText { get; }

        string DescriptionText { get; }

        string ChangingTheAgeText { get; }

        string ContributingMoreOrLessText { get; }

        string MakingOneOffPaymentsText { get; }

        string ChangingTheFundsText { get; }

        string ButtonText { get; }
    }
}
