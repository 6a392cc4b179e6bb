/*
 * Declares the read-only text for a pension transfer page: a header, three paragraphs, a link for
 * the third paragraph and a button caption.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface ITransferPensionFundResources
    {
        string Header { get; }
        string Paragraph1 { get; }
        string Paragraph2 { get; }
        string Paragraph3 { get; }
        string Paragraph3Link { get; }
        string ButtonText { get; }
    }
}
