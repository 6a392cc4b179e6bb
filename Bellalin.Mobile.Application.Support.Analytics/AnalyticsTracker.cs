/*
 * Sends app states and user actions to an analytics component, each carrying the data held in a
 * session store merged with the caller's own values. Context data added through AddContextData
 * stays in the store and goes with every later report, while the dictionary given to a single
 * report affects only that report. Initialize passes the configuration to the component; nothing
 * in this class makes it run before the report methods.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics.Session;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Components.Analytics;

namespace Bellalin.Mobile.Application.Support.Analytics
{
    /// <summary>
    /// Reports to the platform analytics component. Each report carries the session's context
    /// data, overridden by the report's own additional data.
    /// </summary>
    public class AnalyticsTracker : IAnalyticsTracker
    {
        private readonly IAnalyticsComponent _analyticsComponent;
        private readonly ISessionDataStore _sessionDataStore;
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public AnalyticsTracker(IAnalyticsComponent analyticsComponent, ISessionDataStore sessionDataStore, AnalyticsConfiguration analyticsConfiguration)
        {
            _analyticsComponent = analyticsComponent;
            _sessionDataStore = sessionDataStore;
            _analyticsConfiguration = analyticsConfiguration;
        }

        public void Initialize() => _analyticsComponent.Initialize(_analyticsConfiguration);

        public void ReportAppState(string appState, IDictionary<string, object> additionalData = null) =>
            _analyticsComponent.TrackAppState(appState, WithSessionData(additionalData));

        public void ReportUserAction(string userAction, IDictionary<string, object> additionalData = null) =>
            _analyticsComponent.TrackAction(userAction, WithSessionData(additionalData));

        public void ReportTag(AnalyticsTag analyticsTag)
        {
            // A missing tag, or one with a null or empty name, is dropped without any error
            // reaching the caller.
            if (analyticsTag == null || analyticsTag.Name.IsNullOrEmpty())
            {
                return;
            }

            // Any AnalyticsTagType value other than UserAction is sent as an app state.
            if (analyticsTag.Type == AnalyticsTagType.UserAction)
            {
                ReportUserAction(analyticsTag.Name, analyticsTag.Context);
            }
            else
            {
                ReportAppState(analyticsTag.Name, analyticsTag.Context);
            }
        }

        public void AddContextData(IDictionary<string, object> contextData) => _sessionDataStore.AddData(contextData);

        public void AddContextData(string key, object value) => _sessionDataStore.AddData(key, value);

        public void StartTrackingViewLifecycle() => _analyticsComponent.CollectLifecycleData();

        public void StopTrackingViewLifecycle() => _analyticsComponent.PauseCollectingLifecycleData();

        public Task<string> GetUrlWithVisitorInfo(string url) => _analyticsComponent.GetUrlWithVisitorInfo(url);

        private IDictionary<string, object> WithSessionData(IDictionary<string, object> additionalData)
        {
            // The caller's dictionary is copied, so merging in session data never changes it; a
            // null one starts from an empty dictionary.
            var data = additionalData != null ? new Dictionary<string, object>(additionalData) : new Dictionary<string, object>();
            // A null result from the store counts as no session data; the merge itself is done by
            // AddUnique on the copy, and its result is what the component receives.
            return data.AddUnique(_sessionDataStore.Get() ?? new Dictionary<string, object>());
        }
    }
}
