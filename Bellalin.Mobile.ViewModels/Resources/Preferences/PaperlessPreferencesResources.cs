/*
 * Supplies the paperless preferences screen's text through IPaperlessPreferencesResources, with
 * each property forwarding to a PaperlessPreferencesStrings entry that is read again on every get.
 * The strings cover the reasons to go paperless, the loading and saving states with their success
 * and error messages, and text that points to changing preferences online.
 */
using Bellalin.Mobile.ViewModels.Resources.Preferences;

namespace Bellalin.Mobile.ViewModels.Resources.Preferences
{
    public class PaperlessPreferencesResources : IPaperlessPreferencesResources
    {
        #region Properties

        public string PreferencesInformationMessage => PaperlessPreferencesStrings.PreferencesInformationMessage;

        public string WhyChoosePaperlessHeader => PaperlessPreferencesStrings.WhyChoosePaperlessHeader;

        public string HelpTheEnvironment => PaperlessPreferencesStrings.HelpTheEnvironment;

        public string ReduceThePaperwork => PaperlessPreferencesStrings.ReduceThePaperwork;

        public string CheckYourDocumentsOnTheGo => PaperlessPreferencesStrings.CheckYourDocumentsOnTheGo;

        public string GoPaperlessHeader => PaperlessPreferencesStrings.GoPaperlessHeader;

        public string TurnYourPoliciesOnSubTitle => PaperlessPreferencesStrings.TurnYourPoliciesOnSubTitle;

        public string FurtherPreferencesInformationMessage => PaperlessPreferencesStrings.FurtherPreferencesInformationMessage;

        /// <summary>
        /// Retrieval and update failures have separate messages, so a view model can tell a failed
        /// load from a failed save when it chooses the text to show.
        /// </summary>
        public string PreferencesRetrievalErrorMessage => PaperlessPreferencesStrings.PreferencesRetrievalErrorMessage;

        public string LoadingPreferencesText => PaperlessPreferencesStrings.LoadingPreferencesText;

        public string SavingPreferencesText => PaperlessPreferencesStrings.SavingPreferencesText;

        public string PaperlessPreferencesUpdatedSuccessMessage => PaperlessPreferencesStrings.PaperlessPreferencesUpdatedSuccessMessage;

        public string PaperlessPreferencesUpdateErrorMessage => PaperlessPreferencesStrings.PaperlessPreferencesUpdateErrorMessage;

        /// <summary>
        /// TryOnline and Here are separate fragments, so any sentence or link that joins them is
        /// built by the consumer, not by this class.
        /// </summary>
        public string TryOnline => PaperlessPreferencesStrings.TryOnline;
        public string Here => PaperlessPreferencesStrings.Here;
        public string ButtonSave => PaperlessPreferencesStrings.ButtonSave;
        #endregion

        /// <summary>
        /// The property name differs from the resource key BellalinOnline; search by key, not by
        /// property name, when tracing this text.
        /// </summary>
        public string BellalinOnlineTitle => PaperlessPreferencesStrings.BellalinOnline;

        /// <summary>
        /// Unlike the title above, the description's property name matches its key.
        /// </summary>
        public string BellalinOnlineDescription => PaperlessPreferencesStrings.BellalinOnlineDescription;

        public string ChangePreferencesOnline => PaperlessPreferencesStrings.ChangePreferencesOnline;

        public string NotAvailableInApp => PaperlessPreferencesStrings.NotAvailableInApp;
    }
}
