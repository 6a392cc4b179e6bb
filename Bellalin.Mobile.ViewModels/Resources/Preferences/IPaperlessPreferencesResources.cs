/*
 * Declares the read-only text for paperless preferences. It covers information messages, reasons
 * to go paperless, loading and saving text, success and error messages for retrieval and update,
 * and wording that points to making changes online when they are not available in the app.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Preferences
{
    public interface IPaperlessPreferencesResources
    {
        string PreferencesInformationMessage { get; }
        string WhyChoosePaperlessHeader { get; }
        string HelpTheEnvironment { get; }
        string ReduceThePaperwork { get; }
        string CheckYourDocumentsOnTheGo { get; }
        string GoPaperlessHeader { get; }
        string TurnYourPoliciesOnSubTitle { get; }
        string FurtherPreferencesInformationMessage { get; }
        string PreferencesRetrievalErrorMessage { get; }
        string LoadingPreferencesText { get; }
        string SavingPreferencesText { get; }
        string PaperlessPreferencesUpdatedSuccessMessage { get; }
        string PaperlessPreferencesUpdateErrorMessage { get; }
        string TryOnline { get; }
        string Here { get; }
        string BellalinOnlineTitle { get; }
        string BellalinOnlineDescription { get; }
        string ChangePreferencesOnline { get; }
        string NotAvailableInApp { get; }
    }
}
