// Stand-in for Mono.Android's Android.Views.LayoutInflater: builds a view tree from the project's layout XML
// (Resources/layout/NAME.xml, NAME found from the app's Resource.Layout int). A tag naming a project class
// (full name) or an Android/AndroidX/Material widget (short or Java name) is created by reflection with its
// (Context, IAttributeSet) constructor; android:id="@+id/name" takes the int of Resource.Id.name;
// android:text, hint, visibility, enabled, checked, contentDescription and tag are applied.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Hosting;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        internal const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
        internal const string AppNamespace = "http://schemas.android.com/apk/res-auto";

        static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();

        public LayoutInflater(Context context) { Context = context; }
        protected LayoutInflater(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public static LayoutInflater FromContext(Context context) => new LayoutInflater(context);

        public IFactory2 Factory2 { get; set; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var name = AndroidHost.LayoutName(resource);
            if (name == null) throw new InflateException("Resource ID #0x" + resource.ToString("x") + " is not a layout");
            var path = AndroidHost.FindResourceFile("layout", name);
            if (path == null)
            {
                // a layout whose XML is not in the project yet: an empty frame that says which layout it stands for
                AndroidHost.Log("[android] no layout XML for " + name);
                var placeholder = new FrameLayout(Context) { ContentDescription = "layout:" + name };
                // Android has no such fallback: a missing layout resource throws
                // Resources.NotFoundException instead of giving a view.
                if (root != null && attachToRoot) { root.AddView(placeholder); return root; }
                return placeholder;
            }
            return Inflate(XDocument.Load(path).Root, root, attachToRoot, name);
        }

        public View Inflate(System.Xml.XmlReader parser, ViewGroup root) => Inflate(XDocument.Load(parser).Root, root, root != null, "xml");

        View Inflate(XElement element, ViewGroup root, bool attachToRoot, string layoutName)
        {
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(element, root);
                return root;
            }

            var view = CreateViewFromTag(element, root);
            var attrs = new XmlAttributeSet(element);
            ViewGroup.LayoutParams lp = null;
            if (root != null)
            {
                lp = root.GenerateLayoutParams(attrs);
                if (!attachToRoot) view.LayoutParameters = lp;
            }
            if (view is ViewGroup group) InflateChildren(element, group);
            if (root != null && attachToRoot)
            {
                root.AddView(view, lp);
                return root;
            }
            return view;
        }

        void InflateChildren(XElement element, ViewGroup parent)
        {
            foreach (var child in element.Elements())
            {
                var tag = child.Name.LocalName;
                // These children are skipped, unlike Android, which gives the parent focus for
                // requestFocus and sets a keyed tag on it for tag.
                if (tag == "requestFocus" || tag == "tag") continue;
                if (tag == "include")
                {
                    var layout = (string)child.Attribute("layout");
                    var name = layout?.Substring(layout.IndexOf('/') + 1);
                    var path = name != null ? AndroidHost.FindResourceFile("layout", name) : null;
                    // An include without a layout, or whose layout is not found, is logged and
                    // skipped, where Android throws instead.
                    if (path == null) { AndroidHost.Log("[android] no layout XML for include " + layout); continue; }
                    var root = XDocument.Load(path).Root;
                    int before = parent.ChildCount;
                    Inflate(root, parent, true, name);
                    // an include's own id and visibility replace those of the included root
                    if (root.Name.LocalName != "merge" && parent.ChildCount > before)
                    {
                        var included = parent.GetChildAt(parent.ChildCount - 1);
                        var id = (string)child.Attribute(XName.Get("id", AndroidNamespace));
                        if (id != null) included.Id = ResolveId(id);
                        var vis = (string)child.Attribute(XName.Get("visibility", AndroidNamespace));
                        if (vis != null) included.Visibility = ParseVisibility(vis);
                    }
                    continue;
                }
                if (tag == "fragment" || tag == "androidx.fragment.app.FragmentContainerView")
                {
                    // The fragment named by android:name is not created in this method, which
                    // Android's inflation does for a fragment tag.
                    var container = new AndroidX.Fragment.App.FragmentContainerView(Context, new XmlAttributeSet(child));
                    ApplyAttributes(container, child);
                    parent.AddView(container, parent.GenerateLayoutParams(new XmlAttributeSet(child)));
                    continue;
                }
                Inflate(child, parent, true, null);
            }
        }

        View CreateViewFromTag(XElement element, ViewGroup parent)
        {
            var tag = element.Name.LocalName;
            if (tag == "view") tag = (string)element.Attribute("class") ?? "View";
            var attrs = new XmlAttributeSet(element);
            View view = null;
            if (Factory2 != null) view = Factory2.OnCreateView(parent, tag, Context, attrs);
            if (view == null)
            {
                var type = ResolveViewType(tag);
                if (type == null) throw new InflateException("Binary XML file: Error inflating class " + tag);
                view = Construct(type, attrs);
            }
            ApplyAttributes(view, element);
            return view;
        }

        View Construct(Type type, IAttributeSet attrs)
        {
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            var ctor = type.GetConstructor(flags, null, new[] { typeof(Context), typeof(IAttributeSet) }, null);
            try
            {
                if (ctor != null) return (View)ctor.Invoke(new object[] { Context, attrs });
                // Falling back to a (Context) constructor goes beyond Android, which needs the
                // (Context, AttributeSet) one and fails without it.
                ctor = type.GetConstructor(flags, null, new[] { typeof(Context) }, null);
                if (ctor != null) return (View)ctor.Invoke(new object[] { Context });
            }
            catch (TargetInvocationException e)
            {
                throw new InflateException("Binary XML file: Error inflating class " + type.FullName + ": " + e.InnerException?.Message, e.InnerException);
            }
            throw new InflateException(type.FullName + " has no (Context, IAttributeSet) constructor");
        }

        static readonly string[] ShortNamespaces =
        {
            "Android.Widget", "Android.Views", "Android.Webkit",
            "AndroidX.AppCompat.Widget", "AndroidX.ConstraintLayout.Widget", "AndroidX.RecyclerView.Widget",
            "AndroidX.CardView.Widget", "AndroidX.Core.Widget", "AndroidX.ViewPager.Widget", "AndroidX.ViewPager2.Widget",
            "AndroidX.Fragment.App", "AndroidX.CoordinatorLayout.Widget", "AndroidX.SwipeRefreshLayout.Widget", "AndroidX.Core.Widget",
            "Google.Android.Material.Button", "Google.Android.Material.Card", "Google.Android.Material.TextField",
            "Google.Android.Material.Tabs", "Google.Android.Material.AppBar", "Google.Android.Material.Chip",
            "Google.Android.Material.BottomNavigation", "Google.Android.Material.FloatingActionButton",
        };

        /// <summary>Finds the class for a layout tag: a widget short name, a Java name (androidx.x.Y) or a project class.</summary>
        public static Type ResolveViewType(string tag)
        {
            lock (typeCache)
            {
                if (typeCache.TryGetValue(tag, out var cached)) return cached;
                var type = FindType(tag);
                typeCache[tag] = type;
                return type;
            }
        }

        static IEnumerable<Type> AllTypes()
        {
            var assemblies = new List<Assembly> { typeof(View).Assembly };
            assemblies.AddRange(AndroidHost.AppAssemblies);
            if (AndroidHost.AppAssemblies.Count == 0) assemblies.AddRange(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic));
            foreach (var asm in assemblies.Distinct())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types) if (typeof(View).IsAssignableFrom(t)) yield return t;
            }
        }

        static Type FindType(string tag)
        {
            var views = AllTypes().Where(t => !t.IsAbstract).ToList();
            if (!tag.Contains('.'))
            {
                // A bare tag such as CardView also resolves to AndroidX and Material classes here,
                // while Android looks only in its framework widget, webkit, app and view packages.
                foreach (var ns in ShortNamespaces)
                {
                    var t = views.FirstOrDefault(v => v.FullName == ns + "." + tag);
                    if (t != null) return t;
                }
                return null;
            }
            // exact full name, then case-insensitive (Xamarin lowercases namespaces in layout tags),
            // then a Java package mapped to the binding's namespace (com.google.android.material.x.Y -> Google.Android.Material.X.Y)
            var exact = views.FirstOrDefault(v => v.FullName == tag);
            if (exact != null) return exact;
            var ci = views.FirstOrDefault(v => string.Equals(v.FullName, tag, StringComparison.OrdinalIgnoreCase));
            if (ci != null) return ci;
            var javaName = tag.StartsWith("com.google.android.material.") ? "google.android.material." + tag.Substring("com.google.android.material.".Length) : tag;
            ci = views.FirstOrDefault(v => string.Equals(v.FullName, javaName, StringComparison.OrdinalIgnoreCase));
            if (ci != null) return ci;
            // As a last resort, any Android or Google view with the same simple name is taken,
            // where Android would fail to find the class.
            var simple = tag.Substring(tag.LastIndexOf('.') + 1);
            return views.FirstOrDefault(v => v.Name == simple && (v.Namespace?.StartsWith("Android") == true || v.Namespace?.StartsWith("Google") == true));
        }

        internal static int ResolveId(string value)
        {
            if (value.StartsWith("@+id/") || value.StartsWith("@id/")) return AndroidHost.IdValue(value.Substring(value.IndexOf('/') + 1));
            if (value.StartsWith("@android:id/")) return AndroidHost.ResourceValue("Id", value.Substring(12));
            return View.NoId;
        }

        internal static ViewStates ParseVisibility(string value) =>
            value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;

        internal static string ResolveString(string value)
        {
            if (value == null) return null;
            // An unknown @string/ name and any framework string give the name itself (ok for
            // @android:string/ok), where Android throws or gives the system's text.
            if (value.StartsWith("@string/")) { var n = value.Substring(8); return AndroidHost.GetString(n) ?? n; }
            if (value.StartsWith("@android:string/")) return value.Substring(16);
            return value.Replace("\\n", "\n").Replace("\\'", "'");
        }

        static void ApplyAttributes(View view, XElement element)
        {
            string A(string name) => (string)element.Attribute(XName.Get(name, AndroidNamespace));
            string App(string name) => (string)element.Attribute(XName.Get(name, AppNamespace));

            var id = A("id");
            if (id != null) view.Id = ResolveId(id);
            var vis = A("visibility");
            if (vis != null) view.Visibility = ParseVisibility(vis);
            var enabled = A("enabled");
            if (enabled != null) view.Enabled = enabled != "false";
            var cd = A("contentDescription");
            if (cd != null) view.ContentDescription = ResolveString(cd);
            var tag = A("tag");
            if (tag != null) view.Tag = new Java.Lang.String(ResolveString(tag));
            var clickable = A("clickable");
            if (clickable != null) view.Clickable = clickable == "true";
            var alpha = A("alpha");
            if (alpha != null && float.TryParse(alpha, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var a)) view.Alpha = a;
            var bg = A("background");
            // Only #-colors are applied; drawable and color resources given as background are
            // ignored, unlike Android.
            if (bg != null && bg.StartsWith("#")) view.SetBackgroundColor(Android.Graphics.Color.ParseColor(bg));

            if (view is TextView text)
            {
                var t = A("text");
                if (t != null) text.Text = ResolveString(t);
                var hint = A("hint");
                if (hint != null) text.Hint = ResolveString(hint);
            }
            if (view is CompoundButton compound)
            {
                var c = A("checked");
                if (c != null) compound.Checked = c == "true";
            }
            if (view is ImageView image)
            {
                var src = A("src") ?? App("srcCompat");
                // Only @drawable/ sources are loaded; mipmap and other references are ignored,
                // unlike Android.
                if (src != null && src.StartsWith("@drawable/")) image.SetImageResource(AndroidHost.ResourceValue("Drawable", src.Substring(10)));
            }
            if (view is AndroidX.ConstraintLayout.Widget.ConstraintHelper helper)
            {
                var ids = App("constraint_referenced_ids");
                if (ids != null) helper.ReferencedIdNames = ids.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            }
        }

        public interface IFactory : IJavaObject, IDisposable
        {
            View OnCreateView(string name, Context context, IAttributeSet attrs);
        }

        public interface IFactory2 : IFactory
        {
            View OnCreateView(View parent, string name, Context context, IAttributeSet attrs);
        }
    }

    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException() { }
        public InflateException(string message) : base(message) { }
        /// <summary>
        /// The inner exception is dropped, unlike Android, where this constructor keeps it as the
        /// cause.
        /// </summary>
        public InflateException(string message, Exception inner) : base(message) { }
    }

    /// <summary>The attributes of one layout element, as an IAttributeSet.</summary>
    internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly List<XAttribute> attributes;

        public XmlAttributeSet(XElement element)
        {
            attributes = element.Attributes().Where(a => !a.IsNamespaceDeclaration).ToList();
        }

        public string GetAttributeValue(int index) => attributes[index].Value;

        public string GetAttributeValue(string @namespace, string name)
        {
            var match = attributes.FirstOrDefault(a => a.Name.LocalName == name && (@namespace == null || a.Name.NamespaceName == @namespace || a.Name.NamespaceName == "" && @namespace == ""));
            return match?.Value;
        }

        public int GetAttributeResourceValue(string @namespace, string attribute, int defaultValue)
        {
            var v = GetAttributeValue(@namespace, attribute);
            return ResourceOf(v, defaultValue);
        }

        public int GetAttributeResourceValue(int index, int defaultValue) => ResourceOf(attributes[index].Value, defaultValue);

        static int ResourceOf(string v, int defaultValue)
        {
            if (v == null || !v.StartsWith("@")) return defaultValue;
            var slash = v.IndexOf('/');
            if (slash < 0) return defaultValue;
            var kind = v.Substring(1, slash - 1).TrimStart('+');
            var colon = kind.IndexOf(':');
            if (colon >= 0) kind = kind.Substring(colon + 1);
            return AndroidHost.ResourceValue(char.ToUpperInvariant(kind[0]) + kind.Substring(1), v.Substring(slash + 1));
        }
    }
}
