// Stand-in for Mono.Android's Android.Content: Context and its wrappers, Intent, ComponentName, shared
// preferences (kept as a JSON file per name under the host's data directory), ContentResolver,
// BroadcastReceiver and the dialog interfaces. Activities started through a Context go to the host's stack.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Hosting;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using System.Text.Json;

namespace Android.Content
{
    /// <summary>
    /// Every ContextImpl shares static resources, a preference cache and a receiver list; a wrapper
    /// with no base borrows the Application's base or a fresh ContextImpl. System services are made
    /// anew on each request, preferences live in one JSON file per name that an Editor rewrites
    /// whole on each commit, broadcasts reach receivers by action alone through AndroidHost.Post,
    /// and activity starts go to AndroidHost.StartActivity.
    /// </summary>
    public enum FileCreationMode { Private = 0, Append = 32768 }

    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 1073741824,
        SingleTop = 536870912,
        NewTask = 268435456,
        ClearTop = 67108864,
        ClearTask = 32768,
        GrantReadUriPermission = 1,
    }

    [Flags]
    public enum ReceiverFlags { None = 0, Exported = 2 }

    public abstract class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string KeyguardService = "keyguard";
        public const string LayoutInflaterService = "layout_inflater";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string WindowService = "window";

        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Resources Resources { get; }
        public abstract Context ApplicationContext { get; }
        public abstract string PackageName { get; }
        public abstract PackageManager PackageManager { get; }
        public abstract ContentResolver ContentResolver { get; }
        public abstract Resources.Theme Theme { get; }
        public abstract Java.IO.File FilesDir { get; }
        public abstract Java.IO.File CacheDir { get; }
        public abstract ApplicationInfo ApplicationInfo { get; }
        public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();
        public virtual Android.OS.Looper MainLooper => Android.OS.Looper.MainLooper;

        public abstract void StartActivity(Intent intent);
        public virtual void StartActivity(Intent intent, Bundle options) => StartActivity(intent);
        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public abstract Java.Lang.Object GetSystemService(string name);
        public abstract ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode);
        public abstract Java.IO.File GetExternalFilesDir(string type);
        public abstract Java.IO.File GetDir(string name, FileCreationMode mode);
        public abstract Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter);
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter, ReceiverFlags flags) => RegisterReceiver(receiver, filter);
        public abstract void UnregisterReceiver(BroadcastReceiver receiver);
        public abstract void SendBroadcast(Intent intent);
        public abstract ComponentName StartService(Intent service);
        public abstract bool StopService(Intent service);
        /// <summary>
        /// Always reports Granted in this stub; Android returns Denied for any permission the app
        /// has not been granted.
        /// </summary>
        public virtual int CheckSelfPermission(string permission) => (int)Permission.Granted;

        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => Resources.GetDrawable(id);
        public Android.Graphics.Color GetColor(int id) => Resources.GetColor(id, Theme);
        /// <summary>
        /// All four overloads ignore the theme, default style and style resource and read only the
        /// attribute set; Android resolves values through the theme and styles as well.
        /// </summary>
        public Android.Content.Res.TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray(null, attrs);
        public Android.Content.Res.TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs) => new TypedArray(set, attrs);
        public Android.Content.Res.TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray(set, attrs);
        public Android.Content.Res.TypedArray ObtainStyledAttributes(int resid, int[] attrs) => new TypedArray(null, attrs);
        /// <summary>
        /// Always null in this stub; Android returns the matching system service.
        /// </summary>
        public Java.Lang.Object GetSystemService(Java.Lang.Class serviceClass) => null;
    }

    /// <summary>The base context that the host gives the Application: resources, preferences, files, services.</summary>
    internal sealed class ContextImpl : Context
    {
        static Resources resources;
        static readonly Dictionary<string, SharedPreferences> preferences = new Dictionary<string, SharedPreferences>();
        static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> receivers = new List<(BroadcastReceiver, IntentFilter)>();
        readonly Resources.Theme theme = new Resources.Theme();

        public override Resources Resources => resources ??= new Resources();
        public override Context ApplicationContext => AndroidHost.Application ?? (Context)this;
        public override string PackageName => AndroidHost.PackageName;
        public override PackageManager PackageManager { get; } = new PackageManager();
        public override ContentResolver ContentResolver { get; } = new ContentResolver();
        public override Resources.Theme Theme => theme;
        public override ApplicationInfo ApplicationInfo { get; } = new ApplicationInfo();

        static Java.IO.File Dir(params string[] parts)
        {
            var path = Path.Combine(new[] { AndroidHost.DataDirectory }.Concat(parts).ToArray());
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public override Java.IO.File FilesDir => Dir("files");
        public override Java.IO.File CacheDir => Dir("cache");
        /// <summary>
        /// Kept under the host data directory and never null here; Android points at external
        /// storage and returns null when it is not available.
        /// </summary>
        public override Java.IO.File GetExternalFilesDir(string type) => type == null ? Dir("external", "files") : Dir("external", "files", type);
        public override Java.IO.File GetDir(string name, FileCreationMode mode) => Dir("app_" + name);

        public override void StartActivity(Intent intent) => AndroidHost.StartActivity(this, intent);

        /// <summary>
        /// Each call builds a new service object, so state one holds, such as notification
        /// channels, is lost on the next call; Android hands back the system's services.
        /// </summary>
        public override Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return new LayoutInflater(this);
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case NotificationService: return new NotificationManager();
                case PowerService: return new PowerManager();
                case KeyguardService: return new KeyguardManager();
                case WindowService: return new WindowManagerImpl();
                default: return null;
            }
        }

        public override ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            lock (preferences)
            {
                // kept per file: another data directory is another install, with preferences of its own
                var file = Path.Combine(AndroidHost.DataDirectory, "shared_prefs", name + ".json");
                if (!preferences.TryGetValue(file, out var p))
                    preferences[file] = p = new SharedPreferences(file);
                return p;
            }
        }

        /// <summary>
        /// The battery intent carries fixed values, a full unplugged battery at level 100 of 100,
        /// not a device reading, and no other sticky intent is ever returned.
        /// </summary>
        public override Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            if (receiver != null) lock (receivers) receivers.Add((receiver, filter));
            // the sticky battery broadcast is the only one asked for with a null receiver
            if (filter != null && filter.HasAction(Intent.ActionBatteryChanged))
            {
                var sticky = new Intent(Intent.ActionBatteryChanged);
                sticky.PutExtra(BatteryManager.ExtraLevel, 100);
                sticky.PutExtra(BatteryManager.ExtraScale, 100);
                sticky.PutExtra(BatteryManager.ExtraPlugged, 0);
                return sticky;
            }
            return null;
        }

        public override void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers) receivers.RemoveAll(r => r.receiver == receiver);
        }

        public override void SendBroadcast(Intent intent)
        {
            List<BroadcastReceiver> targets;
            // Receivers match by action alone; Android filters also match on categories and data.
            lock (receivers) targets = receivers.Where(r => r.filter == null || r.filter.HasAction(intent.Action)).Select(r => r.receiver).ToList();
            foreach (var r in targets) AndroidHost.Post(() => r.OnReceive(this, intent));
        }

        /// <summary>
        /// The service is not created or run here, only recorded; Android creates it and calls its
        /// OnCreate and OnStartCommand.
        /// </summary>
        public override ComponentName StartService(Intent service)
        {
            AndroidHost.Record("service", service.ToString(), service);
            return service.Component;
        }

        /// <summary>
        /// Always true in this stub; Android returns whether a running service was stopped.
        /// </summary>
        public override bool StopService(Intent service) => true;
    }

    public class ContextWrapper : Context
    {
        Context baseContext;

        public ContextWrapper() { }
        public ContextWrapper(Context @base) { baseContext = @base; }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context BaseContext => baseContext;

        protected internal virtual void AttachBaseContext(Context @base) { baseContext = @base; }

        /// <summary>
        /// A wrapper with no base context falls back to the Application's base, else a new
        /// ContextImpl; on Android such a wrapper throws when used.
        /// </summary>
        Context Base => baseContext ?? AndroidHost.Application?.BaseContext ?? new ContextImpl();

        public override Resources Resources => Base.Resources;
        public override Context ApplicationContext => AndroidHost.Application ?? Base.ApplicationContext;
        public override string PackageName => Base.PackageName;
        public override PackageManager PackageManager => Base.PackageManager;
        public override ContentResolver ContentResolver => Base.ContentResolver;
        public override Resources.Theme Theme => Base.Theme;
        public override Java.IO.File FilesDir => Base.FilesDir;
        public override Java.IO.File CacheDir => Base.CacheDir;
        public override ApplicationInfo ApplicationInfo => Base.ApplicationInfo;
        public override void StartActivity(Intent intent) => AndroidHost.StartActivity(this, intent);
        public override Java.Lang.Object GetSystemService(string name) => Base.GetSystemService(name);
        public override ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => Base.GetSharedPreferences(name, mode);
        public override Java.IO.File GetExternalFilesDir(string type) => Base.GetExternalFilesDir(type);
        public override Java.IO.File GetDir(string name, FileCreationMode mode) => Base.GetDir(name, mode);
        public override Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => Base.RegisterReceiver(receiver, filter);
        public override void UnregisterReceiver(BroadcastReceiver receiver) => Base.UnregisterReceiver(receiver);
        public override void SendBroadcast(Intent intent) => Base.SendBroadcast(intent);
        public override ComponentName StartService(Intent service) => Base.StartService(service);
        public override bool StopService(Intent service) => Base.StopService(service);
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string packageName, string className) { PackageName = packageName; ClassName = className; }
        /// <summary>
        /// ClassName is the managed type's full name here; Mono.Android uses the Java class name
        /// registered for the type.
        /// </summary>
        public ComponentName(Context context, Type type) { PackageName = context?.PackageName; ClassName = type.FullName; }
        public ComponentName(Context context, string className) { PackageName = context?.PackageName; ClassName = className; }
        public string PackageName { get; }
        public string ClassName { get; }
        public string FlattenToString() => PackageName + "/" + ClassName;
        public override string ToString() => FlattenToString();
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryAppBrowser = "android.intent.category.APP_BROWSER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraCc = "android.intent.extra.CC";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public const string ExtraIntent = "android.intent.extra.INTENT";

        Bundle extras;
        readonly List<string> categories = new List<string>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Java.Lang.Class cls) : this(packageContext, cls.Type) { }
        public Intent(Context packageContext, Type type) { ComponentType = type; Component = new ComponentName(packageContext, type); }
        public Intent(Intent o)
        {
            Action = o.Action; Data = o.Data; Type = o.Type; Flags = o.Flags; ComponentType = o.ComponentType; Component = o.Component;
            if (o.extras != null) extras = new Bundle(o.extras);
            categories.AddRange(o.categories);
        }
        protected Intent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        public ComponentName Component { get; set; }
        public string Package { get; set; }
        public Intent Selector { get; set; }
        public ICollection<string> Categories => categories;

        /// <summary>The activity class this intent names (host stand-in: the managed type).</summary>
        public Type ComponentType { get; set; }

        public Bundle Extras => extras == null ? null : new Bundle(extras);

        Bundle E => extras ??= new Bundle();

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent AddCategory(string category) { categories.Add(category); return this; }

        public Intent PutExtra(string name, string value) { E.PutString(name, value); return this; }
        public Intent PutExtra(string name, string[] value) { E.PutStringArray(name, value); return this; }
        public Intent PutExtra(string name, int value) { E.PutInt(name, value); return this; }
        public Intent PutExtra(string name, Bundle value) { E.PutBundle(name, value); return this; }
        public Intent PutExtra(string name, IParcelable value) { E.PutParcelable(name, value); return this; }
        public Intent PutExtra(string name, Java.Lang.ICharSequence value) { E.PutString(name, value?.ToString()); return this; }
        public Intent PutExtras(Bundle extrasToAdd) { E.PutAll(extrasToAdd); return this; }
        public int GetIntExtra(string name, int defaultValue) => extras != null ? extras.GetInt(name, defaultValue) : defaultValue;

        /// <summary>
        /// Only the ToString text is written, so extras and flags cannot be read back from the
        /// parcel; Android writes every field.
        /// </summary>
        public void WriteToParcel(Parcel dest, ParcelableWriteFlags flags) => dest.WriteString(ToString());

        /// <summary>
        /// An explicit Component wins; otherwise, when PackageManager.AppFor gives a package, the
        /// result pairs that package with the action string as class name. Android instead returns
        /// the activity its intent resolution picks.
        /// </summary>
        public ComponentName ResolveActivity(PackageManager pm) => Component ?? (PackageManager.AppFor(this) is string app ? new ComponentName(app, Action) : null);

        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.PutExtra(ExtraIntent, target);
            chooser.PutExtra(ExtraTitle, title);
            return chooser;
        }

        public static Intent CreateChooser(Intent target, Java.Lang.ICharSequence title) => CreateChooser(target, title?.ToString());

        public static Intent MakeMainSelectorActivity(string selectorAction, string selectorCategory)
        {
            var intent = new Intent(ActionMain);
            intent.AddCategory(CategoryLauncher);
            intent.Selector = new Intent(selectorAction).AddCategory(selectorCategory);
            return intent;
        }

        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add("act=" + Action);
            if (Data != null) parts.Add("dat=" + Data);
            if (Type != null) parts.Add("typ=" + Type);
            if (Component != null) parts.Add("cmp=" + Component.ClassName);
            if (extras != null) parts.Add("extras=" + extras);
            return "Intent { " + string.Join(" ", parts) + " }";
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> actions = new List<string>();
        public IntentFilter() { }
        public IntentFilter(string action) { actions.Add(action); }
        public bool HasAction(string action) => actions.Contains(action);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        protected BroadcastReceiver(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class ContentResolver : Java.Lang.Object
    {
        /// <summary>
        /// Both methods always give null in this stub; Android asks the content provider behind the
        /// Uri.
        /// </summary>
        public string GetType(Android.Net.Uri uri) => null;

        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => null;
    }

    public interface ISharedPreferences : IJavaObject, IDisposable
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        string GetString(string key, string defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
    }

    public interface ISharedPreferencesEditor : IJavaObject, IDisposable
    {
        void Apply();
        ISharedPreferencesEditor Clear();
        bool Commit();
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        ISharedPreferencesEditor Remove(string key);
    }

    /// <summary>Shared preferences kept in one JSON file: {"key": {"t": "string|int|long|float|bool|set", "v": value}}.</summary>
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string path;
        readonly object gate = new object();
        Dictionary<string, object> values;

        public SharedPreferences(string path) { this.path = path; }

        Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(path))
                {
                    using var doc = JsonDocument.Parse(File.ReadAllText(path));
                    foreach (var p in doc.RootElement.EnumerateObject()) values[p.Name] = FromEntry(p.Value);
                }
                return values;
            }
        }

        static object FromEntry(JsonElement e)
        {
            var v = e.GetProperty("v");
            switch (e.GetProperty("t").GetString())
            {
                case "int": return v.GetInt32();
                case "long": return v.GetInt64();
                case "float": return v.GetSingle();
                case "bool": return v.GetBoolean();
                case "set": return v.EnumerateArray().Select(x => x.GetString()).ToList();
                default: return v.GetString();
            }
        }

        static Dictionary<string, object> ToEntry(object v)
        {
            string t = v switch { int _ => "int", long _ => "long", float _ => "float", bool _ => "bool", ICollection<string> _ => "set", _ => "string" };
            return new Dictionary<string, object> { ["t"] = t, ["v"] = v };
        }

        internal void Write(Dictionary<string, object> changes, HashSet<string> removed, bool clear)
        {
            lock (gate)
            {
                if (clear) Values.Clear();
                foreach (var key in removed) Values.Remove(key);
                foreach (var kv in changes) Values[kv.Key] = kv.Value;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                var tmp = path + ".tmp";
                File.WriteAllText(tmp, JsonSerializer.Serialize(Values.ToDictionary(kv => kv.Key, kv => ToEntry(kv.Value)), new JsonSerializerOptions { WriteIndented = true }));
                File.Move(tmp, path, true);
            }
        }

        T Get<T>(string key, T defValue)
        {
            // A stored value of another type gives defValue here; Android throws
            // ClassCastException, for example on GetInt for a key saved with PutString.
            lock (gate) return Values.TryGetValue(key, out var v) && v is T t ? t : defValue;
        }

        public IDictionary<string, object> All { get { lock (gate) return new Dictionary<string, object>(Values); } }
        public bool Contains(string key) { lock (gate) return Values.ContainsKey(key); }
        public ISharedPreferencesEditor Edit() => new Editor(this);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues)
        {
            lock (gate) return Values.TryGetValue(key, out var v) && v is List<string> l ? new List<string>(l) : defValues;
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            readonly HashSet<string> removed = new HashSet<string>();
            bool clear;

            public Editor(SharedPreferences owner) { this.owner = owner; }

            ISharedPreferencesEditor Put(string key, object value)
            {
                if (value == null) { removed.Add(key); changes.Remove(key); }
                else { changes[key] = value; removed.Remove(key); }
                return this;
            }

            /// <summary>
            /// Apply writes to disk at once, as Commit does; Android updates memory at once and
            /// writes the file in the background.
            /// </summary>
            public void Apply() => Commit();
            public ISharedPreferencesEditor Clear() { clear = true; return this; }
            public bool Commit()
            {
                owner.Write(changes, removed, clear);
                changes.Clear(); removed.Clear(); clear = false;
                // Always true here, since a failed write throws from Write instead; Android's
                // Commit returns false when the write fails.
                return true;
            }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            /// <summary>
            /// Sets are stored as lists, keeping order and duplicates, so {"a","a"} stays two
            /// entries; an Android string set holds each value once.
            /// </summary>
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => Put(key, values?.ToList());
            public ISharedPreferencesEditor Remove(string key) { removed.Add(key); changes.Remove(key); return this; }
        }
    }

    public interface IDialogInterface : IJavaObject, IDisposable
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnDismissListener : IJavaObject, IDisposable
    {
        void OnDismiss(IDialogInterface dialog);
    }

    public interface IDialogInterfaceOnCancelListener : IJavaObject, IDisposable
    {
        void OnCancel(IDialogInterface dialog);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }
}
