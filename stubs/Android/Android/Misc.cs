// Stand-in for the smaller Mono.Android / AndroidX / Play-services namespaces the Droid parts name:
// Android.Webkit (WebView keeps the page it was given; CookieManager keeps cookies per URL), the framework
// Toolbar, CheckedTextView and BaseExpandableListAdapter, PreferenceManager (default shared preferences),
// Settings.Secure (a fixed host device id), the framework biometric error codes, Google Play services
// availability (not installed here), Android.App.Fragment (the framework fragment an SDK binding derives
// from), AndroidX.Collection.ArrayMap, AndroidX.Legacy Space, and the lifecycle names the bindings use.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Hosting;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : Android.Widget.FrameLayout
    {
        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public WebView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected WebView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        WebViewClient client;
        public WebSettings Settings { get; } = new WebSettings();
        public string Url { get; private set; }
        public string Data { get; private set; }
        public WebViewClient WebViewClient => client;
        public void SetWebViewClient(WebViewClient value) => client = value;

        public void LoadData(string data, string mimeType, string encoding) => LoadDataWithBaseURL(null, data, mimeType, encoding, null);

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Url = baseUrl;
            Data = data;
        }
        public void GoBack() { }
        public void ClearCache(bool includeDiskFiles) { }

        internal override string DescribeText() => Data != null ? Android.Text.Html.FromHtml(Data).ToString() : Url;
    }

    public class WebSettings : Java.Lang.Object
    {
    }

    public class WebViewClient : Java.Lang.Object
    {
        public WebViewClient() { }
        protected WebViewClient(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => ShouldOverrideUrlLoading(view, request?.Url?.ToString());
    }

    public class WebResourceResponse : Java.Lang.Object
    {
        public WebResourceResponse(string mimeType, string encoding, System.IO.Stream data) { MimeType = mimeType; Encoding = encoding; Data = data; }
        public string MimeType { get; }
        public string Encoding { get; }
        public System.IO.Stream Data { get; }
    }

    public interface IWebResourceRequest : IJavaObject, IDisposable
    {
        Android.Net.Uri Url { get; }
    }

    public interface IValueCallback : IJavaObject, IDisposable
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public class CookieManager : Java.Lang.Object
    {
        readonly Dictionary<string, List<string>> cookies = new Dictionary<string, List<string>>();
        public static CookieManager Instance { get; } = new CookieManager();

        static string HostOf(string url) => System.Uri.TryCreate(url, UriKind.Absolute, out var u) ? u.Host : url;

        public void SetCookie(string url, string value)
        {
            lock (cookies)
            {
                var host = HostOf(url);
                if (!cookies.TryGetValue(host, out var list)) cookies[host] = list = new List<string>();
                var name = value?.Split('=')[0];
                list.RemoveAll(c => c.Split('=')[0] == name);
                list.Add(value?.Split(';')[0]);
            }
        }
        public void RemoveAllCookies(IValueCallback callback) { lock (cookies) cookies.Clear(); callback?.OnReceiveValue(new Java.Lang.Boolean(true)); }
        public void Flush() { }
    }
}

namespace Android.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string Title { get; set; }
        internal override string DescribeText() => Title;
    }

    public class CheckedTextView : TextView, ICheckable
    {
        public CheckedTextView(Context context) : base(context) { }
        public CheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CheckedTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public bool Checked { get; set; }
        public void Toggle() => Checked = !Checked;
        internal override string DescribeText() => (Checked ? "[x] " : "[ ] ") + Text;
    }

    public interface IExpandableListAdapter : IJavaObject, IDisposable
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
    }

    public abstract class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        protected BaseExpandableListAdapter() { }
        protected BaseExpandableListAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract int GroupCount { get; }
        public abstract bool HasStableIds { get; }
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);
        public virtual void OnGroupExpanded(int groupPosition) { }
        public virtual void OnGroupCollapsed(int groupPosition) { }
        public virtual bool IsEnabled(int position) => true;
        public void NotifyDataSetChanged() { }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
    }
}

namespace Android.Provider
{
    public static class Settings
    {

        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>The host device's id: one made once and kept in the data directory.</summary>
            public static string GetString(ContentResolver resolver, string name)
            {
                if (name != AndroidId) return null;
                var path = System.IO.Path.Combine(AndroidHost.DataDirectory, "android_id");
                if (!System.IO.File.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(AndroidHost.DataDirectory);
                    System.IO.File.WriteAllText(path, Convert.ToHexString(System.Security.Cryptography.RandomNumberGenerator.GetBytes(8)).ToLowerInvariant());
                }
                return System.IO.File.ReadAllText(path).Trim();
            }
        }
    }
}

namespace Android.Hardware.Biometrics
{
    public enum BiometricErrorCode
    {
        HwUnavailable = 1, UnableToProcess = 2, Timeout = 3, NoSpace = 4, Canceled = 5, Lockout = 7, Vendor = 8,
        LockoutPermanent = 9, UserCanceled = 10, NoBiometrics = 11, HwNotPresent = 12,     }
}

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
    }

    /// <summary>Google Play services are installed on this host (Firebase is the stand-in in stubs/Sdk).</summary>
    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
    }
}

namespace Android.Gms.Tasks
{
    // Named by a using in the Droid parts; no member of it is called.
    internal static class NamespaceAnchor { }
}

namespace Android.Gms.Extensions
{
    // Named by a using in the Droid parts; no member of it is called.
    internal static class NamespaceAnchor { }
}

namespace Android.Icu.Lang
{
    // Named by a using in the Droid parts; no member of it is called.
    internal static class NamespaceAnchor { }
}

namespace Android.App
{
    /// <summary>The framework fragment (android.app.Fragment), as an SDK binding derives from it.</summary>
    public class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.Collection
{
    public class ArrayMap : Java.Lang.Object
    {
        sealed class KeyComparer : IEqualityComparer<Java.Lang.Object>
        {
            public bool Equals(Java.Lang.Object a, Java.Lang.Object b) => a?.ToString() == b?.ToString();
            public int GetHashCode(Java.Lang.Object o) => o?.ToString()?.GetHashCode() ?? 0;
        }

        readonly Dictionary<Java.Lang.Object, Java.Lang.Object> map = new Dictionary<Java.Lang.Object, Java.Lang.Object>(new KeyComparer());
        public bool ContainsKey(Java.Lang.Object key) => key != null && map.ContainsKey(key);
        public Java.Lang.Object Get(Java.Lang.Object key) => key != null && map.TryGetValue(key, out var v) ? v : null;
        public Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value) { map.TryGetValue(key, out var old); map[key] = value; return old; }
        public int Size() => map.Count;
    }
}

namespace AndroidX.Legacy.Widget
{
    public class Space : View
    {
        public Space(Context context) : base(context) { }
        public Space(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Space(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.Lifecycle
{
    public class SavedStateHandle : Java.Lang.Object
    {
        readonly Dictionary<string, Java.Lang.Object> values = new Dictionary<string, Java.Lang.Object>();
        public SavedStateHandle() { }
        public bool Contains(string key) => values.ContainsKey(key);
        public Java.Lang.Object Get(string key) => values.TryGetValue(key, out var v) ? v : null;
        public void Set(string key, Java.Lang.Object value) => values[key] = value;
    }

    public interface IObserver : IJavaObject, IDisposable
    {
        void OnChanged(Java.Lang.Object t);
    }
}
