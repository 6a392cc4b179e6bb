/*
 * Connects the app's analytics interface to the Adobe mobile SDK on Android. Initialize sets the
 * SDK up with the configured app identifier, registers the SDK extensions and then starts the
 * core. The tracking methods turn the extra data into string maps, send the event to the SDK and
 * then log it. GetUrlWithVisitorInfo turns the SDK's callback-based visitor-info call into an
 * awaitable task: a nested callback object completes a TaskCompletionSource that the method
 * awaits.
 */
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Logging;
using Com.Adobe.Marketing.Mobile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Object = Java.Lang.Object;

namespace Bellalin.Mobile.Components.Analytics.Droid
{
    public class DroidAnalyticsComponent : IAnalyticsComponent
    {
        public void Initialize(AnalyticsConfiguration configuration)
        {
            try
            {
                // With a null identifier the SDK is neither configured nor started, and the only
                // effect is a log line.
                if (configuration.ConfigIdentifier != null)
                {
                    ACPCore.ConfigureWithAppID(configuration.ConfigIdentifier);
                    // Only errors are logged here; SetDebuggingEnabled later raises the level to
                    // Debug.
                    ACPCore.LogLevel = LoggingMode.Error;

                    ACPAnalytics.RegisterExtension();
                    ACPLifecycle.RegisterExtension();
                    ACPIdentity.RegisterExtension();
                    ACPTarget.RegisterExtension();
                    CampaignClassic.RegisterExtension();

                    // Start runs only after every extension is registered, and it is given no
                    // completion callback.
                    ACPCore.Start(null);
                }
                else
                {
                    Logger.Log("Analytics configuration identifier not set.");
                }
            }
            catch (Exception ex)
            {
                // Any setup exception is logged and swallowed, so the caller continues without
                // analytics.
                Logger.Log("Unable to initialise Adobe SDK", ex);
            }
        }

        public void TrackAppState(string appState, IDictionary<string, object> additionalData = null)
        {
            // Null additionalData gives a null map, which is passed to the SDK as is.
            var convertedDictionary = ConvertDictionary(additionalData);
            ACPCore.TrackState(appState, convertedDictionary);
            // Logging runs after the SDK call and uses the original, unconverted values.
            LogTrackingCall($"App state: {appState}", additionalData);
        }

        public void TrackAction(string appAction, IDictionary<string, object> additionalData = null)
        {
            var convertedDictionary = ConvertDictionary(additionalData);
            ACPCore.TrackAction(appAction, convertedDictionary);
            LogTrackingCall($"Action: {appAction}", additionalData);
        }

        public void SetDebuggingEnabled() => ACPCore.LogLevel = LoggingMode.Debug;

        public void CollectLifecycleData() => ACPCore.LifecycleStart(null);

        public void PauseCollectingLifecycleData() => ACPCore.LifecyclePause();

        public async Task<string> GetUrlWithVisitorInfo(string url)
        {
            // The await below finishes only when the SDK calls Call or Fail on the callback; if
            // neither is ever invoked, the returned task never completes.
            var tcs = new TaskCompletionSource<string>();
            ACPIdentity.AppendVisitorInfoForURL(url, new VisitorInfoCallback(tcs));
            var urlWithVisitorInfo = await tcs.Task;
            // Both a failure and a null result from the SDK complete with null, so the caller gets
            // back the unchanged input URL.
            return urlWithVisitorInfo ?? url;
        }

        private static IDictionary<string, string> ConvertDictionary(IDictionary<string, object> dictionary)
        {
            IDictionary<string, string> convertedDictionary = null;

            if (dictionary != null)
                convertedDictionary = dictionary.ToDictionary(d => d.Key, d => d.Value?.ToString());

            return convertedDictionary;
        }

        private static void LogTrackingCall(string message, IDictionary<string, object> additionalData = null)
        {
            // The message comes first and then one line per entry; for example "Action: login"
            // followed by "screen: home".
            var messagesToLog = new List<string> { message };
            if (additionalData != null)
                foreach (var additionalDataItem in additionalData)
                    messagesToLog.Add($"{additionalDataItem.Key}: {additionalDataItem.Value}");

            Logger.Log(messagesToLog.ToArray());
            // The analytics log receives the raw object dictionary, not the string lines built
            // above.
            Logger.LogAnalytics(message, additionalData);
        }
        /// <summary>
        /// The class derives from Java.Lang.Object so that it can implement the Java callback
        /// interface and be handed to the SDK.
        /// </summary>
        class VisitorInfoCallback : Object, IAdobeCallbackWithError
        {
            private readonly TaskCompletionSource<string> _tcs;

            public VisitorInfoCallback(TaskCompletionSource<string> tcs)
            {
                _tcs = tcs;
            }

            /// <summary>
            /// A TaskCompletionSource accepts SetResult only once, so a second call to Call or Fail
            /// would throw.
            /// </summary>
            public void Call(Object url) => _tcs.SetResult(url?.ToString());

            public void Fail(AdobeError error)
            {
                Logger.Log($"Failed to get Analytics Visitor Info -> {error.ErrorName}");
                _tcs.SetResult(null);
            }
        }
    }
}
