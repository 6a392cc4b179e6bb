/*
 * Maps the transfer-pension-fund screen's text from PensionStrings onto
 * ITransferPensionFundResources, giving each entry a shorter property name and rereading it on
 * every access.
 */
using Bellalin.Mobile.ViewModels.Resources.Pension;

namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public class TransferPensionFundResources : ITransferPensionFundResources
    {
        public string Header => PensionStrings.TransferPensionFundHeader;

        public string Paragraph1 => PensionStrings.TransferPensionFundParagraph1;

        public string Paragraph2 => PensionStrings.TransferPensionFundParagraph2;

        public string Paragraph3 => PensionStrings.TransferPensionFundParagraph3;

        /// <summary>
        /// Kept apart from Paragraph3; joining or linking the two is left to the consumer.
        /// </summary>
        public string Paragraph3Link => PensionStrings.TransferPensionFundParagraph3Link;

        public string ButtonText => PensionStrings.TransferPensionFundButtonText;
    }
}
