/*
 * Holds the callbacks a paperless preferences operation invokes as it loads, retrieves and saves
 * communication preferences.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Models.Communication;

namespace Bellalin.Mobile.ViewModels.Operations.Preferences
{
    [ExcludeFromCodeCoverage]
    public sealed class PaperlessPreferencesOperationModel
    {
        public Func<Task> LoadingPreferencesAction { get; set; }
        public Func<Task> RetrievalFailedAction { get; set; }
        public Func<Task> RetrievalSuccessAction { get; set; }
        public Func<Task> RetrievalFailedOnwardJourneyAction { get; set; }
        public Func<Task> SavingPreferencesAction { get; set; }
        /// <summary>
        /// Synchronous, unlike the other callbacks, so a failed update cannot be awaited.
        /// </summary>
        public Action UpdateFailedAction { get; set; }
        /// <summary>
        /// Gets a further async callback together with the saved preferences, and returns a Task of
        /// its own.
        /// </summary>
        public Func<Func<Task>, CommunicationPreferences, Task> UpdateSuccessAction { get; set; }
        public Func<string, Task> BellalinOnlineAction { get; set; }
        public Func<string, Task> EditMyMoneyPreferencesOnlineAction { get; set; }
    }
}
