/*
 * Shared button labels such as Ok, Cancel, Retry, Continue, Start, Yes and No, for reuse across
 * screens.
 */
namespace Bellalin.Mobile.ViewModels.Resources
{
    public interface ICommonCtaResources
    {
        string CallBellalin { get; }
        string Cancel { get; }
        string Dismiss { get; }
        string Less { get; }
        string More { get; }
        string No { get; }
        string Ok { get; }
        string Resend { get; }
        string Reset { get; }
        string Retry { get; }
        string Yes { get; }
        string Continue { get; }
        string Start { get; }
    }
}
