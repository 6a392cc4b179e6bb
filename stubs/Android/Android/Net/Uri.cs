// Stand-in for Mono.Android's Android.Net (Uri over System.Uri, the connectivity service reporting the
// host's network as connected), Android.Database's cursor, and Android.Resource (the framework's ids).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        public void WriteToParcel(Android.OS.Parcel dest, Android.OS.ParcelableWriteFlags flags) => dest.WriteString(ToString());
        public static Uri Parse(string uriString) => new StringUri(uriString);
        public static Uri Empty { get; } = new StringUri("");
        public static string Decode(string s) => System.Uri.UnescapeDataString(s ?? "");

        public abstract string Scheme { get; }
        public abstract string Host { get; }
        public abstract string Path { get; }
        public abstract string Query { get; }
        public abstract string Fragment { get; }
        public abstract int Port { get; }
        public abstract string GetQueryParameter(string key);

        sealed class StringUri : Uri
        {
            readonly string text;
            readonly System.Uri parsed;
            public StringUri(string text)
            {
                this.text = text ?? "";
                System.Uri.TryCreate(this.text, UriKind.Absolute, out parsed);
            }
            public override string Scheme => parsed?.Scheme ?? (text.Contains(':') ? text.Substring(0, text.IndexOf(':')) : null);
            public override string Host => parsed?.Host;
            public override string Path => parsed != null ? System.Uri.UnescapeDataString(parsed.AbsolutePath) : text;
            public override string Query => parsed?.Query.TrimStart('?');
            public override string Fragment => parsed?.Fragment.TrimStart('#');
            /// <summary>
            /// An explicit default port, such as 80 on http, gives -1 here, unlike Android, which
            /// returns any port written in the text.
            /// </summary>
            public override int Port => parsed?.IsDefaultPort == false ? parsed.Port : -1;
            Dictionary<string, string> QueryMap => (Query ?? "").Split('&', StringSplitOptions.RemoveEmptyEntries)
                .Select(p => p.Split('=', 2)).GroupBy(p => System.Uri.UnescapeDataString(p[0]))
                .ToDictionary(g => g.Key, g => g.First().Length > 1 ? System.Uri.UnescapeDataString(g.First()[1].Replace('+', ' ')) : "");
            public override string GetQueryParameter(string key) => QueryMap.TryGetValue(key, out var v) ? v : null;
            public override string ToString() => text;
            public override bool Equals(Java.Lang.Object obj) => obj is Uri u && u.ToString() == text;
            public override int GetHashCode() => text.GetHashCode();
        }

        public sealed class Builder : Java.Lang.Object
        {
            string scheme, authority, path = "", fragment;
            readonly List<string> query = new List<string>();
            public Builder() { }
            internal Builder(string uri)
            {
                if (System.Uri.TryCreate(uri, UriKind.Absolute, out var u)) { scheme = u.Scheme; authority = u.Authority; path = u.AbsolutePath; if (u.Query.Length > 1) query.AddRange(u.Query.Substring(1).Split('&')); }
                else path = uri;
            }
            public Builder Scheme(string value) { scheme = value; return this; }
            public Builder Authority(string value) { authority = value; return this; }
            public Builder Path(string value) { path = value; return this; }
            public Builder Fragment(string value) { fragment = value; return this; }
            public Uri Build()
            {
                var s = (scheme != null ? scheme + "://" : "") + (authority ?? "") + path + (query.Count > 0 ? "?" + string.Join("&", query) : "") + (fragment != null ? "#" + fragment : "");
                return Parse(s);
            }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => true;
        public ConnectivityType Type => ConnectivityType.Wifi;
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1 }

    public class Network : Java.Lang.Object { }

    /// <summary>The host's network: always connected (on Wi-Fi).</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>
        /// Never null in this stub and always connected; on Android it is null when no network is
        /// active and follows the real state.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo();
    }
}

namespace Android.Database
{
    public interface ICursor : IJavaObject, IDisposable
    {
        int Count { get; }
        string GetString(int columnIndex);
        long GetLong(int columnIndex);
        void Close();
    }
}

namespace Android
{
    /// <summary>The framework's own resource ids (android.R).</summary>
    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
            public const int Content = 16908290;
            public const int Message = 16908299;
        }

        public static class Color
        {
            public const int White = 17170443;
            public const int Black = 17170444;
            public const int Transparent = 17170445;
        }

        public static class Attribute
        {
            public const int Background = 16842964;
            public const int ActionBarSize = 16843499;
        }

        public static class Animation
        {
        }

        public static class Layout
        {
        }
    }
}
