/*
 * Declares a title and one paragraph of read-only text for single payments.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface ISinglePaymentOnlineResources
    {
        string SinglePaymentsTitle { get; }
        string SinglePaymentsParagraph1 { get; }
    }
}
