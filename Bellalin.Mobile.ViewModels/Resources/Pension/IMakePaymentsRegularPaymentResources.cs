/*
 * Exposes a title and two paragraph texts, each supplied by the implementation.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface IMakePaymentsRegularPaymentResources
    {
        string RegularPaymentsTitle { get; }

        string RegularPaymentsParagraph1 { get; }

        string RegularPaymentsParagraph2 { get; }
    }
}
