/*
 * Exposes the title and two paragraphs for a regular payments section, each forwarded from
 * PensionStrings on every read with nothing stored.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class MakePaymentsRegularPaymentResources : IMakePaymentsRegularPaymentResources
    {
        public string RegularPaymentsTitle => PensionStrings.MakePaymentsRegularPaymentsTitle;
        public string RegularPaymentsParagraph1 => PensionStrings.MakePaymentsRegularPaymentsParagraph1;
        public string RegularPaymentsParagraph2 => PensionStrings.MakePaymentsRegularPaymentsParagraph2;
    }
}
