/*
 * Supplies shared single payment wording as get-only strings, covering the quit alert, tax relief
 * tooltip, payment detail titles and a clipboard confirmation. ProgressInfoFormat is a format text
 * whose placeholders are set by the implementation, so callers must pass matching arguments. The
 * tooltip description and its link text are separate members, and the caller combines them.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Pension
{
    public interface ISinglePaymentInAppCommonResources
    {
        // Popups: Quit alert
        string QuitAlertTitle { get; }

        string QuitAlertMessage { get; }

        // Popups: Tax relief
        string TaxReliefToolTipTitle { get; }

        string TaxReliefToolTipDescription { get; }

        string TaxReliefToolTipDescriptionLinkText { get; }

        string TotalToPayTitle { get; }

        string ProgressInfoFormat { get; }

        // Misc
        string AccountNameTitle { get; }

        string PaymentReferenceTitle { get; }

        string AccountNumberTitle { get; }

        string SortCodeTitle { get; }

        string CopiedToClipboardConfirmation { get; }

        string ButtonNeedHelp { get; }
    }
}
