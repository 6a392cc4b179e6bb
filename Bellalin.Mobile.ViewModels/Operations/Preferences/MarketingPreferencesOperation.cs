/*
 * Loads the user's marketing preferences through the behavior and exposes them for binding. The
 * command sends the current Preferences back through the same behavior. Initialize stores the
 * callback that receives each update result, so it should run before the command is executed.
 * Until then the callback is null and update results are dropped.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Behaviors.Preferences;
using Bellalin.Mobile.Models.Marketing;
using Bellalin.Mobile.Models.Results;
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.ViewModels.Operations.Preferences
{
    public class MarketingPreferencesOperation : BaseViewModelOperation, IMarketingPreferencesOperation
    {
        private MarketingPreferences _preferences;

        /// <summary>
        /// Every assignment, including from Initialize, raises a property change on the containing
        /// view model so the bound screen refreshes.
        /// </summary>
        public MarketingPreferences Preferences
        {
            get => _preferences;
            set
            {
                _preferences = value;
                RaisePropertyChangedForContainingViewModel();
            }
        }

        /// <summary>
        /// Each read of this property builds a new command instance around DoSetPreferences.
        /// </summary>
        public IAsyncCommand SetPreferencesCommand => new NonMvvmCrossAsyncCommand(DoSetPreferences);

        private readonly IMarketingPreferencesBehavior _marketingPreferencesBehavior;
        private Action<Result<MarketingPreferences>> _setPreferencesResultAction;

        public MarketingPreferencesOperation(IMarketingPreferencesBehavior marketingPreferencesBehavior)
        {
            _marketingPreferencesBehavior = marketingPreferencesBehavior;
        }

        /// <summary>
        /// The result is returned whether or not it failed, so the caller handles retrieval errors.
        /// The callback is stored in both cases.
        /// </summary>
        public async Task<Result<MarketingPreferences>> Initialize(Action<Result<MarketingPreferences>> setPreferencesResultAction)
        {
            var retrieveResult = await _marketingPreferencesBehavior.RetrieveMarketingPreferences();
            // On a retrieval error, Preferences keeps whatever value it already had instead of
            // being cleared.
            if (retrieveResult.Error == null)
            {
                Preferences = retrieveResult.ResultData;
            }

            _setPreferencesResultAction = setPreferencesResultAction;
            return retrieveResult;
        }

        /// <summary>
        /// This sends whatever Preferences holds at execution time, including any edits made
        /// through bindings after Initialize.
        /// </summary>
        private async Task DoSetPreferences()
        {
            var updateResult = await _marketingPreferencesBehavior.UpdateMarketingPreferences(Preferences);

            _setPreferencesResultAction?.Invoke(updateResult);
        }
    }
}
