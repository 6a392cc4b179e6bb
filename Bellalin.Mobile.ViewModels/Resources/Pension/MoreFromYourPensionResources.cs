/*
 * Gives the header, description, five item texts and a button label for a more-from-your-pension
 * section. Each getter returns the matching PensionStrings member on every read; most property
 * names differ from the member they read, so trace a string by the right-hand name.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class MoreFromYourPensionResources : IMoreFromYourPensionResources
    {
        public string HeaderText => PensionStrings.HeaderMoreFromYourPension;
        public string DescriptionText => PensionStrings.DescriptionMoreFromYourPension;
        public string TransactionHistoryText => PensionStrings.ViewPlanTransactionHistory;
        public string RetirementOptionsText => PensionStrings.ReviewYourRetirementOptions;
        public string InvestmentStrategyText => PensionStrings.ManageYourInvestmentStrategy;
        public string ViewYourTransferValueText => PensionStrings.ViewYourTransferValue;
        public string ToolsCalculatorsText => PensionStrings.UseOurToolsAndCalculators;
        public string ButtonText => PensionStrings.MorePensionDetails;
    }
}
