/*
 * Supplies popup titles with their detail texts and input placeholders for MyMoney single payment
 * details. Each popup's title and detail pair up only by name. The placeholders are plain strings,
 * so nothing here checks what a user enters into the matching fields.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface ISinglePaymentDetailsMyMoneyResources
    {
        // Popup: Fraud Checks
        string PopupFraudChecksTitle { get; }

        string PopupFraudChecksDetail { get; }

        // Popup: Residential Status
        string PopupQuestionResidentialTitle { get; }

        string PopupQuestionResidentialDetail { get; }

        // Popup: Employment Status
        string PopupQuestionEmploymentStatusTitle { get; }

        string PopupQuestionEmploymentStatusDetail { get; }

        // Popup: Source of Funds
        string PopupQuestionSourceOfFundsTitle { get; }

        string PopupQuestionSourceOfFundsDetail { get; }

        // Placeholders & Hints
        string OtherSourceOfFundsPlaceholder { get; }

        string AccountHolderNamePlaceholder { get; }

        string AccountNumberPlaceholder { get; }

        string SortCodePlaceholder { get; }

        string BuildingSocietyRollNumberPlaceholder { get; }

        string YourOccupationPlaceholder { get; }
    }
}
