// Stand-in for Mono.Android's Android.OS: Bundle (a typed key/value map), Looper/Handler on the host's UI
// thread, Build facts of the pretend device, Parcel/IParcelable, battery and power services, Environment.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Hosting;
using Android.Runtime;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle b) { if (b != null) foreach (var kv in b.map) map[kv.Key] = kv.Value; }
        public Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Size() => map.Count;
        public bool IsEmpty => map.Count == 0;
        public ICollection<string> KeySet() => map.Keys.ToList();
        public bool ContainsKey(string key) => map.ContainsKey(key);
        public void Remove(string key) => map.Remove(key);
        public void Clear() => map.Clear();
        public void PutAll(Bundle bundle) { if (bundle != null) foreach (var kv in bundle.map) map[kv.Key] = kv.Value; }
        /// <summary>
        /// Values that are not Java objects come back as a Java string of their text, so an int is
        /// no Java.Lang.Integer here, unlike Android.
        /// </summary>
        public Java.Lang.Object Get(string key) => map.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? (v != null ? new Java.Lang.String(v.ToString()) : null) : null;

        T Value<T>(string key, T def) => map.TryGetValue(key, out var v) && v is T t ? t : def;

        public void PutString(string key, string value) => map[key] = value;
        public void PutInt(string key, int value) => map[key] = value;
        public void PutLong(string key, long value) => map[key] = value;
        public void PutBoolean(string key, bool value) => map[key] = value;
        public void PutFloat(string key, float value) => map[key] = value;
        public void PutStringArray(string key, string[] value) => map[key] = value;
        public void PutBundle(string key, Bundle value) => map[key] = value;
        public void PutParcelable(string key, IParcelable value) => map[key] = value;

        public string GetString(string key) => Value<string>(key, null);
        public string GetString(string key, string defaultValue) => Value(key, defaultValue);
        public int GetInt(string key) => Value(key, 0);
        public int GetInt(string key, int defaultValue) => Value(key, defaultValue);
        public long GetLong(string key) => Value(key, 0L);
        public long GetLong(string key, long defaultValue) => Value(key, defaultValue);
        public bool GetBoolean(string key) => Value(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Value(key, defaultValue);
        public float GetFloat(string key) => Value(key, 0f);
        public float GetFloat(string key, float defaultValue) => Value(key, defaultValue);
        public string[] GetStringArray(string key) => Value<string[]>(key, null);

        /// <summary>
        /// Writes nothing here, unlike Android, which writes every entry.
        /// </summary>
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) { }

        public override string ToString() => "Bundle[{" + string.Join(", ", map.Select(kv => kv.Key + "=" + kv.Value)) + "}]";
    }

    [Flags]
    public enum ParcelableWriteFlags { None = 0, ReturnValue = 1 }

    public interface IParcelable : IJavaObject, IDisposable
    {
        void WriteToParcel(Parcel dest, ParcelableWriteFlags flags);
    }

    public sealed class Parcel : Java.Lang.Object
    {
        readonly List<object> items = new List<object>();
        public void Recycle() => items.Clear();
        public void WriteString(string val) => items.Add(val);
    }

    public interface IBinder : IJavaObject, IDisposable { }

    public sealed class Looper : Java.Lang.Object
    {
        Looper() { }
        public static Looper MainLooper { get; } = new Looper();
        public static void Prepare() { }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Dictionary<Action, bool> cancelled = new Dictionary<Action, bool>();

        public Handler() { }
        /// <summary>
        /// The looper is ignored: every handler posts to the host's UI thread, whereas Android
        /// posts to the given looper.
        /// </summary>
        public Handler(Looper looper) { }
        public Handler(Looper looper, Handler.ICallback callback) { }
        protected Handler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Looper Looper => Looper.MainLooper;

        public bool Post(Action action) { AndroidHost.Post(() => Run(action)); return true; }
        public bool Post(Java.Lang.IRunnable r) => Post(r.Run);

        public bool PostDelayed(Action action, long delayMillis)
        {
            lock (cancelled) cancelled[action] = false;
            Task.Delay(TimeSpan.FromMilliseconds(Math.Max(0, delayMillis))).ContinueWith(_ => AndroidHost.Post(() => Run(action)));
            return true;
        }

        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) => PostDelayed(r.Run, delayMillis);

        void Run(Action action)
        {
            lock (cancelled)
            {
                if (cancelled.TryGetValue(action, out var c))
                {
                    cancelled.Remove(action);
                    if (c) return;
                }
            }
            action();
        }

        public interface ICallback : IJavaObject, IDisposable
        {
        }
    }

    public sealed class Message : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        Base = 1, M = 23, N = 24, R = 30, S = 31, Tiramisu = 33,     }

    public static class Build
    {
        public const string Unknown = "unknown";
        public static string Manufacturer => "Midlife";
        public static string Model => "Host";
        public static string Brand => "midlife";
        public static string Device => "host";
        public static string Product => "host";
        public static string Hardware => "host";
        public static string Id => "HOST";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
            public static string Release => "13";
        }
    }

    public enum BatteryStatus { Unknown = 1, Charging = 2, Full = 5 }

    public class BatteryManager : Java.Lang.Object
    {
        public const string ExtraLevel = "level";
        public const string ExtraScale = "scale";
        public const string ExtraPlugged = "plugged";
        public bool IsCharging => false;
    }

    public class PowerManager : Java.Lang.Object
    {
        /// <summary>
        /// Always true here, whatever the package; Android reports the package's real exemption.
        /// </summary>
        public bool IsIgnoringBatteryOptimizations(string packageName) => true;
    }

    public static class Environment
    {
        public static Java.IO.File DataDirectory => new Java.IO.File(AndroidHost.DataDirectory);
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var path = Path.Combine(AndroidHost.DataDirectory, "external");
                Directory.CreateDirectory(path);
                return new Java.IO.File(path);
            }
        }
    }

    public class CancellationSignal : Java.Lang.Object
    {
        public bool IsCanceled { get; private set; }
        public void Cancel() => IsCanceled = true;
    }
}
