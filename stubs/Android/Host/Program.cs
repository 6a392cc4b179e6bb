// Stand-in for Android itself, as a console program: loads Midlife.Droid.dll (path on the command line, or
// beside this program), creates its [Application] class and calls OnCreate, starts the activity marked
// MainLauncher = true, then reads typed commands on stdin and acts on the current activity's views:
//   screen            the current activity's view tree (type, #id name, "text", [visible|invisible|gone]), one view a
//                     line, indented; then its options-menu items and any dialog showing
//   tap ID [N]        taps the view with that id name, or the Nth (from 1) of the views sharing it, e.g. list rows
//                     (a menu item id taps that menu item; "up" the toolbar's up
//                     button; positive/negative/neutral the showing dialog's button)
//   type ID TEXT      sets the text of that view (an EditText), raising its text-change events
//   back              the back key
//   shown             toasts, dialogs and notifications shown so far
//   quit              ends the program
// Options: --push FILE (repeatable) copies FILE into the app's external files directory before the start, as
// "adb push" does on a device (e.g. the app-config.json that the app reads from there). The app's data
// directory is $MIDLIFE_DATA (default: a folder under the temp dir); $MIDLIFE_ROOT names the checkout whose
// */Resources folders hold the layouts (default: found above the app's assembly or this program).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using System.Threading;
using Android.App;
using Android.Hosting;
using Android.Views;
using Android.Widget;

namespace Midlife.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var path = args.FirstOrDefault(a => a.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                       ?? Path.Combine(AppContext.BaseDirectory, "Midlife.Droid.dll");
            path = Path.GetFullPath(path);
            if (!File.Exists(path))
            {
                Console.Error.WriteLine("Midlife.Droid.dll not found: " + path);
                return 2;
            }

            var dir = Path.GetDirectoryName(path);

            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] != "--push") continue;
                var source = args[++i];
                if (!File.Exists(source))
                {
                    Console.Error.WriteLine("--push: no file " + source);
                    return 2;
                }
                var external = Path.Combine(AndroidHost.DataDirectory, "external", "files");
                Directory.CreateDirectory(external);
                File.Copy(source, Path.Combine(external, Path.GetFileName(source)), true);
            }
            // the app's dependencies (managed and native, e.g. SQLite) come from its own folder and deps.json
            AssemblyDependencyResolver resolver = null;
            try { resolver = new AssemblyDependencyResolver(path); } catch (InvalidOperationException) { }
            AssemblyLoadContext.Default.Resolving += (ctx, name) =>
            {
                var candidate = resolver?.ResolveAssemblyToPath(name) ?? Path.Combine(dir, name.Name + ".dll");
                return File.Exists(candidate) ? ctx.LoadFromAssemblyPath(candidate) : null;
            };
            AssemblyLoadContext.Default.ResolvingUnmanagedDll += (asm, name) =>
            {
                var native = resolver?.ResolveUnmanagedDllToPath(name);
                return native != null ? System.Runtime.InteropServices.NativeLibrary.Load(native) : IntPtr.Zero;
            };
            var app = AssemblyLoadContext.Default.LoadFromAssemblyPath(path);
            AndroidHost.AddAppAssembly(app);
            // Sdk.dll: the vendor SDK stand-ins, whose views (Syncfusion, Shimmer...) layouts name by class
            foreach (var other in new[] { "Midlife.Core.dll", "Sdk.dll" }.Select(n => Path.Combine(dir, n)).Where(File.Exists))
                AndroidHost.AddAppAssembly(AssemblyLoadContext.Default.LoadFromAssemblyPath(other));

            var types = LoadableTypes(app);
            var applicationType = types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            var launcher = types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            if (launcher == null)
            {
                Console.Error.WriteLine("no activity with MainLauncher = true in " + path);
                return 3;
            }

            var loop = AndroidHost.MainContext;
            var done = new ManualResetEventSlim();
            int exitCode = 0;

            AndroidHost.Post(() =>
            {
                try
                {
                    AndroidHost.StartApplication(applicationType);
                    var intent = new Android.Content.Intent(AndroidHost.Application, launcher);
                    intent.SetAction(Android.Content.Intent.ActionMain);
                    intent.AddCategory(Android.Content.Intent.CategoryLauncher);
                    AndroidHost.StartActivity(AndroidHost.Application, intent);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("start failed: " + e);
                    exitCode = 1;
                }
            });

            var input = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    var cmd = line.Trim();
                    if (cmd.Length == 0) continue;
                    if (cmd == "quit") break;
                    using var handled = new ManualResetEventSlim();
                    AndroidHost.Post(() =>
                    {
                        try { Console.Out.Write(Execute(cmd)); }
                        catch (Exception e) { Console.Out.WriteLine("error: " + e.Message); }
                        finally { handled.Set(); }
                    });
                    handled.Wait();
                    // let what the command posted (transactions, animations, awaits) run before the next one
                    Thread.Sleep(50);
                    Console.Out.Flush();
                }
                loop.Quit();
            }) { IsBackground = true, Name = "stdin" };
            input.Start();

            loop.Run();
            return exitCode;
        }

        static Type[] LoadableTypes(Assembly asm)
        {
            try { return asm.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        /// <summary>Runs one command on the UI thread and returns what it prints.</summary>
        public static string Execute(string command)
        {
            var parts = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            var activity = AndroidHost.CurrentActivity;
            switch (parts[0])
            {
                case "screen":
                    return Screen(activity);
                case "shown":
                    lock (AndroidHost.Shown) return string.Concat(AndroidHost.Shown.Select(s => s + "\n"));
                case "back":
                    AndroidHost.Back();
                    return "ok\n";
                case "tap":
                    if (parts.Length < 2) return "usage: tap ID\n";
                    return Tap(activity, parts[1], parts.Length > 2 && int.TryParse(parts[2], out var nth) ? nth : 1);
                case "type":
                    if (parts.Length < 2) return "usage: type ID TEXT\n";
                    return TypeText(activity, parts[1], parts.Length > 2 ? parts[2] : "");
                default:
                    return "unknown command: " + parts[0] + " (screen, tap ID, type ID TEXT, back, shown, quit)\n";
            }
        }

        static string Screen(Activity activity)
        {
            if (activity == null) return "(no activity)\n";
            var sb = new StringBuilder();
            sb.Append("activity ").Append(activity.GetType().FullName);
            if (!string.IsNullOrEmpty(activity.Title)) sb.Append(" \"").Append(activity.Title).Append('"');
            sb.Append('\n');
            if (activity.Window.DecorView != null) Dump(activity.Window.DecorView, 1, sb);
            if (activity.OptionsMenu is MenuImpl menu)
                foreach (var item in menu.Items.Where(i => i.IsVisible))
                    sb.Append("  menu ").Append(AndroidHost.IdName(item.ItemId) ?? item.ItemId.ToString()).Append(" \"").Append(item.TitleFormatted).Append("\"\n");
            lock (AndroidHost.Shown)
                foreach (var dialog in AndroidHost.Shown.Select(s => s.Source).OfType<Dialog>().Where(d => d.IsShowing).Distinct())
                {
                    sb.Append("  dialog ").Append(dialog.GetType().Name);
                    if (dialog is AlertDialog alert)
                        sb.Append(" \"").Append(alert.Title).Append("\" \"").Append(alert.Message).Append("\" buttons: ").Append(string.Join(", ", alert.ButtonTexts.Select(b => b.Key + "=" + b.Value)));
                    sb.Append('\n');
                    if (dialog.ContentView != null) Dump(dialog.ContentView, 2, sb);
                }
            return sb.ToString();
        }

        static void Dump(View view, int depth, StringBuilder sb)
        {
            sb.Append(new string(' ', depth * 2)).Append(view.GetType().Name);
            var id = view.Id != View.NoId ? AndroidHost.IdName(view.Id) : null;
            if (id != null) sb.Append(" #").Append(id);
            var text = view.DescribeTextForHost();
            if (!string.IsNullOrEmpty(text)) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
            sb.Append(" [").Append(view.Visibility.ToString().ToLowerInvariant()).Append(']');
            if (!view.Enabled) sb.Append(" [disabled]");
            sb.Append('\n');
            if (view is AndroidX.AppCompat.Widget.Toolbar toolbar && toolbar.Menu is MenuImpl toolbarMenu)
                foreach (var item in toolbarMenu.Items.Where(i => i.IsVisible))
                    sb.Append(new string(' ', depth * 2 + 2)).Append("menu ").Append(AndroidHost.IdName(item.ItemId) ?? item.ItemId.ToString()).Append(" \"").Append(item.TitleFormatted).Append("\"\n");
            // gone views' children are left out: they are not on screen
            if (view is ViewGroup group && view.Visibility != ViewStates.Gone)
                for (int i = 0; i < group.ChildCount; i++) Dump(group.GetChildAt(i), depth + 1, sb);
        }

        static System.Collections.Generic.IEnumerable<View> Views(View root)
        {
            if (root == null) yield break;
            yield return root;
            if (root is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++)
                    foreach (var v in Views(g.GetChildAt(i))) yield return v;
        }

        static View Find(Activity activity, string idName)
        {
            if (activity == null) return null;
            var id = AndroidHost.IdValue(idName);
            var view = activity.FindViewById(id);
            if (view != null) return view;
            lock (AndroidHost.Shown)
                foreach (var d in AndroidHost.Shown.Select(s => s.Source).OfType<Dialog>().Where(d => d.IsShowing).Reverse())
                {
                    view = d.ContentView?.FindViewById(id);
                    if (view != null) return view;
                }
            return null;
        }

        static string Tap(Activity activity, string idName, int nth = 1)
        {
            if (activity == null) return "no activity\n";
            var dialog = AndroidHost.Shown.Select(s => s.Source).OfType<AlertDialog>().LastOrDefault(d => d.IsShowing);
            if (dialog != null && Enum.TryParse<DialogButtonType>(idName, true, out var which) && dialog.ButtonTexts.ContainsKey(which))
            {
                dialog.Press(which);
                return "ok\n";
            }
            var toolbars = Views(activity.Window.DecorView).OfType<AndroidX.AppCompat.Widget.Toolbar>().Where(t => t.IsShown).ToList();
            if (idName == "up")
            {
                // the toolbar's navigation button (wired by SetSupportActionBar), or the options item android:home
                if (toolbars.Count > 0) toolbars[0].PerformNavigationClick();
                else activity.PerformOptionsItemSelected(new MenuItemImpl(0, Android.Resource.Id.Home, 0, null));
                return "ok\n";
            }
            var view = nth > 1
                ? Views(activity.Window.DecorView).Where(v => v.Id == AndroidHost.IdValue(idName) && v.IsShown).Skip(nth - 1).FirstOrDefault()
                : Find(activity, idName);
            if (view == null)
            {
                var itemId = AndroidHost.IdValue(idName);
                if (activity.OptionsMenu?.FindItem(itemId) is IMenuItem menuItem)
                {
                    activity.PerformOptionsItemSelected(menuItem);
                    return "ok\n";
                }
                foreach (var toolbar in toolbars)
                    if (toolbar.Menu.FindItem(itemId) is IMenuItem toolbarItem)
                    {
                        toolbar.PerformMenuItemClick(toolbarItem);
                        return "ok\n";
                    }
            }
            if (view == null) return "no view #" + idName + "\n";
            if (!view.IsShown) return "#" + idName + " is not visible\n";
            if (!view.Enabled) return "#" + idName + " is disabled\n";
            // a finger down reaches the activity first (OnUserInteraction, focus handling), then the view is clicked
            activity.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, 0, 0));
            // as on a device, a touch on a view that takes no clicks goes to its nearest clickable parent
            while (!view.Clickable && !view.HasOnClickListeners && view.Parent is View parent) view = parent;
            var handled = view.PerformClick();
            return handled ? "ok\n" : "ok (no click handler)\n";
        }

        static string TypeText(Activity activity, string idName, string text)
        {
            var view = Find(activity, idName);
            if (view == null) return "no view #" + idName + "\n";
            if (!(view is TextView tv)) return "#" + idName + " is a " + view.GetType().Name + ", not a text view\n";
            activity.OnUserInteraction();
            tv.RequestFocus();
            tv.Text = text;
            return "ok\n";
        }
    }
}
