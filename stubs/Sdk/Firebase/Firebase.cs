// Stand-in for the Firebase Android SDK bindings (Xamarin.Firebase.Common, .Iid, .Messaging, .Config) that the
// framework's Firebase, push and app store components (008) name. Written from those callers. No Google services
// run here: an app initialised is only remembered, no push token is issued and no message arrives. Remote config
// fetches the values published for the app from the JSON file that $MIDLIFE_REMOTE_CONFIG names (none if unset).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase
{
    public sealed class FirebaseOptions : Java.Lang.Object
    {
        private FirebaseOptions(string gcmSenderId, string apiKey, string applicationId)
        {
            GcmSenderId = gcmSenderId;
            ApiKey = apiKey;
            ApplicationId = applicationId;
        }

        public string GcmSenderId { get; }
        public string ApiKey { get; }
        public string ApplicationId { get; }

        public sealed class Builder : Java.Lang.Object
        {
            private string _gcmSenderId, _apiKey, _applicationId;

            public Builder SetGcmSenderId(string gcmSenderId) { _gcmSenderId = gcmSenderId; return this; }
            public Builder SetApiKey(string apiKey) { _apiKey = apiKey; return this; }
            public Builder SetApplicationId(string applicationId) { _applicationId = applicationId; return this; }
            public FirebaseOptions Build() => new FirebaseOptions(_gcmSenderId, _apiKey, _applicationId);
        }
    }

    public sealed class FirebaseApp : Java.Lang.Object
    {
        private static readonly List<FirebaseApp> Apps = new List<FirebaseApp>();

        private FirebaseApp(FirebaseOptions options) { Options = options; }

        public FirebaseOptions Options { get; }

        public static IList<FirebaseApp> GetApps(Context context)
        {
            lock (Apps) return new List<FirebaseApp>(Apps);
        }

        public static FirebaseApp InitializeApp(Context context, FirebaseOptions options)
        {
            var app = new FirebaseApp(options);
            lock (Apps) Apps.Add(app);
            return app;
        }
    }
}

namespace Firebase.Iid
{
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        /// <summary>No token is issued without Google services.</summary>
        public string Token => null;
    }

    public abstract class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh() { }
    }
}

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(string from, IDictionary<string, string> data)
        {
            From = from;
            Data = data;
        }

        public string From { get; }
        public IDictionary<string, string> Data { get; }
    }

    public abstract class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
    }
}

namespace Firebase.RemoteConfig
{
    public sealed class FirebaseRemoteConfig : Java.Lang.Object
    {
        private readonly Dictionary<string, string> _defaults = new Dictionary<string, string>();
        private Dictionary<string, string> _fetched = new Dictionary<string, string>();
        private Dictionary<string, string> _activated = new Dictionary<string, string>();

        public static FirebaseRemoteConfig Instance { get; } = new FirebaseRemoteConfig();

        public Task SetDefaultsAsync(IDictionary<string, Java.Lang.Object> defaults)
        {
            lock (_defaults)
            {
                foreach (var pair in defaults) _defaults[pair.Key] = pair.Value?.ToString();
            }
            return Task.CompletedTask;
        }

        /// <summary>Fetches the published values (a JSON object of keys and values); they become current on Activate.</summary>
        public Task FetchAsync(long cacheExpirationSeconds)
        {
            var file = System.Environment.GetEnvironmentVariable("MIDLIFE_REMOTE_CONFIG");
            var published = string.IsNullOrEmpty(file) || !File.Exists(file)
                ? new Dictionary<string, string>()
                : JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)).ToDictionary(p => p.Key, p => p.Value.ToString());
            lock (_defaults) _fetched = published;
            return Task.CompletedTask;
        }

        /// <summary>Makes what was fetched current; true when a fetch not yet activated was.</summary>
        public Task<bool> Activate()
        {
            lock (_defaults)
            {
                var changed = _fetched != _activated;
                _activated = _fetched;
                return Task.FromResult(changed);
            }
        }

        /// <summary>The activated value for the key, else its default, else the empty string as Firebase gives.</summary>
        public string GetString(string key)
        {
            lock (_defaults)
            {
                if (_activated.TryGetValue(key, out var value)) return value;
                return _defaults.TryGetValue(key, out value) && value != null ? value : string.Empty;
            }
        }
    }
}
