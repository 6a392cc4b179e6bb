// Stand-in for what the Android OS does around an app: the main (UI) thread's looper, the app's resources
// (the generated Resource class and the project's Resources/ folders), the data directory and the activity
// stack (StartActivity, Finish, back). The start program in Host/ drives it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Environment = System.Environment;

namespace Android.Hosting
{
    /// <summary>The UI thread's queue, as a SynchronizationContext, so awaits come back to it.</summary>
    public sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback cb, object state)> queue = new();
        public Thread Thread { get; private set; }

        public override void Post(SendOrPostCallback d, object state) => queue.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Thread.CurrentThread == Thread) { d(state); return; }
            using var done = new ManualResetEventSlim();
            Exception error = null;
            Post(_ => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } }, null);
            done.Wait();
            if (error != null) throw error;
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs the queue on the calling thread until Quit.</summary>
        public void Run()
        {
            Thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
            foreach (var (cb, state) in queue.GetConsumingEnumerable())
            {
                // An exception thrown by a queued callback goes to ReportException and the loop
                // carries on, where on Android an uncaught exception on the main thread ends the
                // app.
                try { cb(state); }
                catch (Exception e) { AndroidHost.ReportException(e); }
            }
        }

        /// <summary>Binds the calling thread as the UI thread without running the loop (for tests).</summary>
        public void BindToCurrentThread()
        {
            Thread = Thread.CurrentThread;
            SetSynchronizationContext(this);
        }

        /// <summary>Runs what is queued now, on the calling thread.</summary>
        public void Drain()
        {
            while (queue.TryTake(out var item))
            {
                try { item.cb(item.state); }
                catch (Exception e) { AndroidHost.ReportException(e); }
            }
        }

        public void Quit() => queue.CompleteAdding();
    }

    /// <summary>A record of something the app showed outside its views (a toast, a dialog, a notification).</summary>
    public sealed class ShownItem
    {
        public string Kind { get; set; }
        public string Text { get; set; }
        public object Source { get; set; }
        public override string ToString() => Kind + ": " + Text;
    }

    public static class AndroidHost
    {
        static readonly object gate = new object();
        static readonly List<Activity> stack = new List<Activity>();
        static Dictionary<int, string> idNames, layoutNames;
        static Dictionary<int, (string kind, string name)> allNames;
        static Dictionary<string, string> strings;

        public static LooperSynchronizationContext MainContext { get; } = new LooperSynchronizationContext();

        /// <summary>The app's assemblies, searched for the generated Resource class and for view classes named in layouts.</summary>
        public static List<Assembly> AppAssemblies { get; } = new List<Assembly>();

        /// <summary>Folders holding layout/, values/... (the Droid parts' Resources folders).</summary>
        public static List<string> ResourceDirectories { get; } = new List<string>();

        public static string DataDirectory { get; set; } =
            Environment.GetEnvironmentVariable("MIDLIFE_DATA") ?? Path.Combine(Path.GetTempPath(), "midlife-android-data");

        /// <summary>
        /// A fixed name here, where Android takes the package from the app's manifest.
        /// </summary>
        public static string PackageName { get; set; } = "com.midlife.droid";

        public static Application Application { get; set; }

        /// <summary>Toasts, dialogs and notifications shown, in order.</summary>
        public static List<ShownItem> Shown { get; } = new List<ShownItem>();

        public static Action<string> Log { get; set; } = s => Console.Error.WriteLine(s);

        public static event Action<Exception> UnhandledException;

        public static void ReportException(Exception e)
        {
            if (UnhandledException != null) UnhandledException(e);
            else Log("[android] exception on UI thread: " + e);
        }

        public static void Record(string kind, string text, object source = null)
        {
            lock (Shown) Shown.Add(new ShownItem { Kind = kind, Text = text, Source = source });
            Log($"[android] {kind}: {text}");
        }

        public static bool IsMainThread => Thread.CurrentThread == MainContext.Thread;

        public static void Post(Action action) => MainContext.Post(_ => action(), null);

        /// <summary>Runs the action now on the UI thread, or posts it there from another thread (as runOnUiThread does).</summary>
        public static void RunOnMain(Action action)
        {
            if (MainContext.Thread == null || IsMainThread) action();
            else Post(action);
        }

        // ---- resources ----

        public static void AddAppAssembly(Assembly assembly)
        {
            if (!AppAssemblies.Contains(assembly)) AppAssemblies.Add(assembly);
            idNames = null; layoutNames = null; allNames = null;
        }

        static IEnumerable<Assembly> SearchAssemblies()
        {
            return AppAssemblies.Count > 0 ? AppAssemblies : AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic);
        }

        static void LoadNames()
        {
            if (allNames != null) return;
            var ids = new Dictionary<int, string>();
            var layouts = new Dictionary<int, string>();
            var all = new Dictionary<int, (string, string)>();
            foreach (var asm in SearchAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types.Where(t => t.Name == "Resource" && !t.IsNested))
                {
                    foreach (var nested in t.GetNestedTypes())
                    {
                        foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        {
                            var value = (int)f.GetValue(null);
                            if (nested.Name == "Id") ids.TryAdd(value, f.Name);
                            else if (nested.Name == "Layout") layouts.TryAdd(value, f.Name);
                            all.TryAdd(value, (nested.Name, f.Name));
                        }
                    }
                }
            }
            idNames = ids; layoutNames = layouts; allNames = all;
        }

        public static string IdName(int id)
        {
            LoadNames();
            if (idNames.TryGetValue(id, out var n)) return n;
            // the framework's own ids (android.R.id)
            foreach (var f in typeof(Android.Resource.Id).GetFields(BindingFlags.Public | BindingFlags.Static))
                if ((int)f.GetValue(null) == id) return "android:" + f.Name.ToLowerInvariant();
            return null;
        }

        public static int IdValue(string name)
        {
            LoadNames();
            foreach (var kv in idNames) if (kv.Value == name) return kv.Key;
            return ResourceValue("Id", name);
        }

        public static string LayoutName(int id)
        {
            LoadNames();
            return layoutNames.TryGetValue(id, out var n) ? n : null;
        }

        public static (string kind, string name) ResourceName(int id)
        {
            LoadNames();
            return allNames.TryGetValue(id, out var n) ? n : (null, null);
        }

        static readonly Dictionary<string, int> generated = new Dictionary<string, int>();

        /// <summary>The int of Resource.KIND.NAME; a name the Resource class lacks gets a stable new id.</summary>
        /// <summary>The int of Resource.KIND.NAME, or 0 when the Resource class has no such resource.</summary>
        public static int FindResourceValue(string kind, string name)
        {
            LoadNames();
            foreach (var kv in allNames)
                if (string.Equals(kv.Value.kind, kind, StringComparison.OrdinalIgnoreCase) && kv.Value.name == name) return kv.Key;
            return 0;
        }

        public static int ResourceValue(string kind, string name)
        {
            LoadNames();
            foreach (var kv in allNames)
                if (string.Equals(kv.Value.kind, kind, StringComparison.OrdinalIgnoreCase) && kv.Value.name == name) return kv.Key;
            lock (generated)
            {
                var key = kind + "/" + name;
                if (!generated.TryGetValue(key, out var v))
                {
                    // Android has no id for a name its resources lack (Resources.GetIdentifier
                    // gives 0); here each new kind/name pair takes the next value from 0x7f7f0000,
                    // the first 0x7f7f0000 and the second 0x7f7f0001, and is registered so that
                    // IdName and ResourceName map it back.
                    v = 0x7f7f0000 + generated.Count;
                    generated[key] = v;
                    allNames[v] = (kind, name);
                    if (kind.Equals("Id", StringComparison.OrdinalIgnoreCase)) idNames[v] = name;
                }
                return v;
            }
        }

        static IEnumerable<string> ResourceDirs()
        {
            if (ResourceDirectories.Count == 0) DiscoverResourceDirectories();
            return ResourceDirectories;
        }

        /// <summary>Finds the */Resources folders of the checkout: under MIDLIFE_ROOT, else in the first folder
        /// above the app's assembly (or this program) that has them.</summary>
        public static void DiscoverResourceDirectories()
        {
            var roots = new List<string>();
            var env = Environment.GetEnvironmentVariable("MIDLIFE_ROOT");
            if (!string.IsNullOrEmpty(env)) roots.Add(env);
            var starts = AppAssemblies.Where(a => !string.IsNullOrEmpty(a.Location)).Select(a => Path.GetDirectoryName(a.Location)).ToList();
            starts.Add(AppContext.BaseDirectory);
            foreach (var start in starts)
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent) roots.Add(dir.FullName);
            foreach (var root in roots)
            {
                if (!Directory.Exists(root)) continue;
                var found = Directory.GetDirectories(root).Select(d => Path.Combine(d, "Resources")).Where(Directory.Exists).ToList();
                if (found.Count == 0) continue;
                // the app's own part (Midlife.Droid) first, then the library parts
                foreach (var d in found.OrderByDescending(d => d)) if (!ResourceDirectories.Contains(d)) ResourceDirectories.Add(d);
                return;
            }
        }

        public static string FindResourceFile(string folder, string name)
        {
            foreach (var dir in ResourceDirs())
            {
                var path = Path.Combine(dir, folder, name + ".xml");
                if (File.Exists(path)) return path;
            }
            return null;
        }

        public static string GetString(string name)
        {
            if (strings == null)
            {
                var map = new Dictionary<string, string>();
                foreach (var dir in ResourceDirs())
                {
                    // Only the unqualified values folder is read, so a qualified folder such as
                    // values-fr or values-night is never picked by configuration as Android would;
                    // when several files or folders define a name, the first one read wins.
                    var values = Path.Combine(dir, "values");
                    if (!Directory.Exists(values)) continue;
                    foreach (var file in Directory.GetFiles(values, "*.xml"))
                    {
                        try
                        {
                            var doc = System.Xml.Linq.XDocument.Load(file);
                            foreach (var e in doc.Root.Elements("string"))
                            {
                                var n = (string)e.Attribute("name");
                                if (n != null && !map.ContainsKey(n)) map[n] = UnescapeString(e.Value);
                            }
                        }
                        catch (Exception ex) { Log("[android] cannot read " + file + ": " + ex.Message); }
                    }
                }
                strings = map;
            }
            return strings.TryGetValue(name, out var s) ? s : null;
        }

        static string UnescapeString(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            return s.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
        }

        // ---- activities ----

        public static IReadOnlyList<Activity> Activities { get { lock (gate) return stack.ToList(); } }

        public static Activity CurrentActivity { get { lock (gate) return stack.LastOrDefault(); } }

        /// <summary>Raised after an activity reached the top of the stack (created/resumed).</summary>
        public static event Action<Activity> ActivityResumed;

        /// <summary>Starts the activity that the intent names, on the UI thread, above the current one.</summary>
        public static void StartActivity(Context from, Intent intent, int requestCode = -1)
        {
            RunOnMain(() => StartActivityCore(from, intent, requestCode));
        }

        static Type ResolveActivityType(Intent intent)
        {
            if (intent.ComponentType != null) return intent.ComponentType;
            var cls = intent.Component?.ClassName;
            if (cls == null) return null;
            foreach (var asm in SearchAssemblies())
            {
                var t = asm.GetType(cls, false);
                if (t != null) return t;
            }
            return null;
        }

        static void StartActivityCore(Context from, Intent intent, int requestCode)
        {
            var type = ResolveActivityType(intent);
            if (type == null)
            {
                // an implicit intent (a chooser: the intent it wraps) goes to the phone's app that takes it
                var target = intent.Action == Intent.ActionChooser ? intent.Extras?.Get(Intent.ExtraIntent) as Intent : intent;
                var app = target != null ? Android.Content.PM.PackageManager.AppFor(target) : null;
                // Where Android's startActivity throws ActivityNotFoundException for an intent no
                // app takes, this host records an activity-not-found entry and returns.
                if (app == null) Record("activity-not-found", intent.ToString(), intent);
                else Record(app, app == "mail" ? MailText(target.Extras) : target.Data.ToString(), target);
                return;
            }

            Activity previous = CurrentActivity;
            var attr = type.GetCustomAttribute<ActivityAttribute>();

            // ClearTask is honoured on its own here, while Android applies it only together with
            // NewTask.
            if ((intent.Flags & ActivityFlags.ClearTask) != 0)
            {
                foreach (var a in Activities.AsEnumerable().Reverse()) a.MarkFinishing();
            }
            else if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var existing = Activities.LastOrDefault(a => a.GetType() == type);
                if (existing != null)
                {
                    foreach (var a in Activities.SkipWhile(a => a != existing).Skip(1).Reverse()) a.MarkFinishing();
                    if ((intent.Flags & ActivityFlags.SingleTop) != 0)
                    {
                        RemoveFinished();
                        existing.PerformNewIntent(intent);
                        existing.PerformResume(true);
                        return;
                    }
                    existing.MarkFinishing();
                }
            }

            var activity = (Activity)CreateInstance(type);
            activity.AttachHost(Application, intent, from as Activity, requestCode, attr);

            if (previous != null && !previous.IsFinishing) previous.PerformPause();

            lock (gate) stack.Add(activity);
            launching.Add(activity);
            try { activity.PerformCreate(null); }
            finally { launching.Remove(activity); }
            if (activity.IsFinishing) { DestroyFinished(); ResumeTop(); return; }
            activity.PerformStart();
            if (activity.IsFinishing) { DestroyFinished(); ResumeTop(); return; }
            activity.PerformResume(false);

            if (previous != null && !previous.IsFinishing)
            {
                previous.PerformStop();
                if (previous.NoHistory) previous.MarkFinishing();
            }
            DestroyFinished();
            ActivityResumed?.Invoke(activity);
        }

        /// <summary>What a mail intent carries: the recipients, the subject and the body text.</summary>
        static string MailText(Bundle extras) =>
            "to: " + string.Join(", ", (extras?.GetStringArray(Intent.ExtraEmail) ?? new string[0]).Concat(extras?.GetStringArray(Intent.ExtraCc) ?? new string[0]))
            + " | subject: " + extras?.GetString(Intent.ExtraSubject) + " | body: " + extras?.GetString(Intent.ExtraText);

        internal static object CreateInstance(Type type)
        {
            var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (ctor != null) return ctor.Invoke(null);
            ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
            if (ctor != null) return ctor.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer });
            throw new MissingMethodException(type.FullName + " has no constructor the host can call");
        }

        static void RemoveFinished()
        {
            foreach (var a in Activities.Where(a => a.IsFinishing).Reverse().ToList()) DestroyActivity(a);
        }

        static void DestroyFinished() => RemoveFinished();

        static void DestroyActivity(Activity a)
        {
            if (a.IsResumedState) a.PerformPause();
            if (a.IsStartedState) a.PerformStop();
            lock (gate) stack.Remove(a);
            a.PerformDestroy();
            a.DeliverResultToCaller();
        }

        static void ResumeTop()
        {
            var top = CurrentActivity;
            if (top == null) return;
            if (!top.IsStartedState) { top.PerformRestart(); top.PerformStart(); }
            if (!top.IsResumedState) top.PerformResume(false);
            ActivityResumed?.Invoke(top);
        }

        static readonly HashSet<Activity> launching = new HashSet<Activity>();

        /// <summary>Called by Activity.Finish: the activity leaves the stack, the one below comes back.</summary>
        internal static void Finish(Activity activity)
        {
            RunOnMain(() =>
            {
                // Finish from inside OnCreate: the start code destroys it once OnCreate has returned
                if (launching.Contains(activity)) return;
                bool wasTop = CurrentActivity == activity;
                if (!Activities.Contains(activity)) return;
                DestroyActivity(activity);
                if (wasTop) ResumeTop();
            });
        }

        /// <summary>The back key: the top activity's OnBackPressed.</summary>
        public static void Back()
        {
            // The back key goes straight to the top activity even while a dialog shows; on Android
            // a showing dialog gets the key first and is cancelled when it is cancelable.
            RunOnMain(() => CurrentActivity?.PerformBackPressed());
        }

        /// <summary>Creates the [Application] class of the app assembly and calls OnCreate.</summary>
        public static Application StartApplication(Type applicationType)
        {
            Directory.CreateDirectory(DataDirectory);
            var app = applicationType != null ? (Application)CreateInstance(applicationType) : new Application();
            Application = app;
            app.AttachBaseContext(new ContextImpl());
            app.OnCreate();
            return app;
        }

        public static void Reset()
        {
            lock (gate) stack.Clear();
            lock (Shown) Shown.Clear();
            idNames = null; layoutNames = null; allNames = null; strings = null;
        }
    }
}
