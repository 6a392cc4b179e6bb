/*
 * Provides the header, description, four item texts and button label for a future-of-your-pension
 * section, each read straight from PensionStrings on every access with no state kept.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class FutureOfYourPensionResources : IFutureOfYourPensionResources
    {
        public string HeaderText => PensionStrings.HeaderFutureOfYourPension;

        public string DescriptionText => PensionStrings.DescriptionFutureOfYourPension;

        public string ChangingTheAgeText => PensionStrings.ChangingTheAge;

        public string ContributingMoreOrLessText => PensionStrings.ContributingMoreOrLess;

        public string MakingOneOffPaymentsText => PensionStrings.MakingOneOffPayments;

        public string ChangingTheFundsText => PensionStrings.ChangingTheFunds;

        public string ButtonText => PensionStrings.LaunchForecaster;
    }
}
