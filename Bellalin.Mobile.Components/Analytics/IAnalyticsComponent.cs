using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;

namespace Bellalin.Mobile.Components.Analytics
{
    public interface IAnalyticsComponent
    {
        /// <summary>
        /// Initializes the Analytics component
        /// </summary>
        void Initialize(AnalyticsConfiguration configuration);

        /// <summary>
        /// Track an app state (screen).
        /// </summary>
        /// <param name="appState">The screen to track.</param>
        /// <param name="additionalData">Additional key/value pairs sent through to analytics</param>
        void TrackAppState(string appState, IDictionary<string, object> additionalData = null);

        /// <summary>
        /// Track an action that occurs in the app, such as tapping a button.
        /// </summary>
        /// <param name="appAction">The action to track.</param>
        /// <param name="additionalData">Additional key/value pairs sent through to analytics</param>
        void TrackAction(string appAction, IDictionary<string, object> additionalData = null);

        /// <summary>
        /// Sets the debugging to enabled.
        /// </summary>
        void SetDebuggingEnabled();

        /// <summary>
        /// Starts collecting app lifecycle data for analytics.
        /// </summary>
        void CollectLifecycleData();

        /// <summary>
        /// Pauses lifecycle data collection.
        /// </summary>
        void PauseCollectingLifecycleData();

        /// <summary>
        /// Appends the users id (from Analytics) to the url and then returns the generated url
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        Task<string> GetUrlWithVisitorInfo(string url);
    }
}
