/*
 * Exposes eight get-only texts: a header, a description, five option labels and a button label.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IMoreFromYourPensionResources
    {
        string HeaderText { get; }

        string DescriptionText { get; }

        string TransactionHistoryText { get; }

        string RetirementOptionsText { get; }

        string InvestmentStrategyText { get; }

        string ViewYourTransferValueText { get; }

        string ToolsCalculatorsText { get; }

        string ButtonText { get; }
    }
}
