// Stand-in for Mono.Android's Android.Content.Res: Resources (strings, dimensions, colours, integers read from
// the project's Resources/values XML where present), Theme, TypedArray, Configuration, ColorStateList, and
// AssetManager (the files of the Assets folders beside the parts' Resources folders).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Path = System.IO.Path;
using System.Linq;
using System.Xml.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hosting;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        static Dictionary<string, Dictionary<string, string>> values;

        public Resources() { }
        protected Resources(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static Resources System { get; } = new Resources();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();

        static string Value(string kind, string name)
        {
            if (values == null)
            {
                var map = new Dictionary<string, Dictionary<string, string>>();
                foreach (var kindName in new[] { "dimen", "color", "integer", "bool" }) map[kindName] = new Dictionary<string, string>();
                // reading the values folders through the host's string loader keeps one discovery of folders
                AndroidHost.GetString("");
                foreach (var dir in AndroidHost.ResourceDirectories)
                {
                    var folder = Path.Combine(dir, "values");
                    if (!Directory.Exists(folder)) continue;
                    foreach (var file in Directory.GetFiles(folder, "*.xml"))
                    {
                        try
                        {
                            foreach (var e in XDocument.Load(file).Root.Elements())
                            {
                                var n = (string)e.Attribute("name");
                                if (n != null && map.TryGetValue(e.Name.LocalName, out var m) && !m.ContainsKey(n)) m[n] = e.Value.Trim();
                            }
                        }
                        catch (Exception) { }
                    }
                }
                values = map;
            }
            return values.TryGetValue(kind, out var k) && k.TryGetValue(name, out var v) ? v : null;
        }

        static string NameOf(int id, out string kind)
        {
            var (k, n) = AndroidHost.ResourceName(id);
            kind = k;
            return n;
        }

        public string GetString(int id)
        {
            var name = NameOf(id, out _);
            if (name == null) throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
            return AndroidHost.GetString(name) ?? name;
        }

        public string GetString(int id, params Java.Lang.Object[] formatArgs)
        {
            return FormatJava(GetString(id), formatArgs);
        }

        /// <summary>Java's String.format for the conversions that string resources use (%s, %d, %1$s...).</summary>
        internal static string FormatJava(string format, object[] args)
        {
            int next = 0;
            return global::System.Text.RegularExpressions.Regex.Replace(format, @"%(?:(\d+)\$)?[-#+ 0,(]*\d*(?:\.(\d+))?([sdfx%n])", m =>
            {
                var conv = m.Groups[3].Value;
                if (conv == "%") return "%";
                if (conv == "n") return "\n";
                int index = m.Groups[1].Success ? int.Parse(m.Groups[1].Value) - 1 : next++;
                var arg = args != null && index < args.Length ? args[index] : null;
                if (conv == "f" && arg != null && double.TryParse(arg.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out var d))
                    return d.ToString("F" + (m.Groups[2].Success ? m.Groups[2].Value : "6"), CultureInfo.InvariantCulture);
                return arg?.ToString() ?? "null";
            });
        }

        /// <summary>
        /// Every id gives an empty array in this stub, where Android returns the array resource's
        /// strings and throws NotFoundException for an id it does not know.
        /// </summary>
        public string[] GetStringArray(int id) => new string[0];

        public float GetDimension(int id)
        {
            var name = NameOf(id, out _);
            var v = name != null ? Value("dimen", name) : null;
            // An id with no dimen value gives 0 here, where Android throws NotFoundException for
            // an unknown id.
            return v != null ? ParseDimension(v, DisplayMetrics) : 0f;
        }

        internal static float ParseDimension(string v, DisplayMetrics metrics)
        {
            v = v.Trim();
            string[] units = { "dip", "dp", "sp", "px", "pt", "mm", "in" };
            var unit = units.FirstOrDefault(u => v.EndsWith(u, StringComparison.Ordinal));
            var number = unit == null ? v : v.Substring(0, v.Length - unit.Length);
            if (!float.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out var f)) return 0f;
            switch (unit)
            {
                case "dp": case "dip": return f * metrics.Density;
                case "sp": return f * metrics.ScaledDensity;
                case "pt": return f * metrics.Xdpi / 72f;
                case "mm": return f * metrics.Xdpi / 25.4f;
                case "in": return f * metrics.Xdpi;
                default: return f;
            }
        }

        /// <summary>
        /// Math.Round here rounds halves to even and lets small sizes fall to 0 (2.5 gives 2, 0.3
        /// gives 0), whereas Android rounds halves away from zero and turns any nonzero size under
        /// one pixel into 1 or -1 (giving 3 and 1).
        /// </summary>
        public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));
        public int GetDimensionPixelOffset(int id) => (int)GetDimension(id);

        public int GetInteger(int id)
        {
            var name = NameOf(id, out _);
            var v = name != null ? Value("integer", name) : null;
            // An unknown id or a value that does not parse gives 0 here, where Android throws
            // NotFoundException for an unknown id.
            return v != null && int.TryParse(v, out var i) ? i : 0;
        }

        public bool GetBoolean(int id)
        {
            var name = NameOf(id, out _);
            // An unknown id gives false here rather than Android's NotFoundException.
            return name != null && Value("bool", name) == "true";
        }

        public Color GetColor(int id) => GetColor(id, null);

        public Color GetColor(int id, Theme theme)
        {
            if (id == Android.Resource.Color.White) return Color.White;
            if (id == Android.Resource.Color.Transparent) return Color.Transparent;
            var name = NameOf(id, out _);
            var v = name != null ? Value("color", name) : null;
            if (v != null && v.StartsWith("#")) return Color.ParseColor(v);
            // A colour that is missing or not a #-literal gives black in this stub, where Android
            // throws NotFoundException for an unknown id; the theme argument is ignored.
            return Color.Black;
        }

        public ColorStateList GetColorStateList(int id) => ColorStateList.ValueOf(GetColor(id));
        public ColorStateList GetColorStateList(int id, Theme theme) => ColorStateList.ValueOf(GetColor(id, theme));

        public Drawable GetDrawable(int id) => GetDrawable(id, null);
        public Drawable GetDrawable(int id, Theme theme)
        {
            // as on Android, an id that names no resource (0 from GetIdentifier of an unknown name) throws
            var name = id == 0 ? null : NameOf(id, out _);
            if (name == null) throw new NotFoundException("Drawable resource ID #0x" + id.ToString("x"));
            return new ResourceDrawable(id, name);
        }

        public int GetIdentifier(string name, string defType, string defPackage)
        {
            // "type/name" may come in one string, as Android allows
            var slash = name.IndexOf('/');
            if (slash > 0) { defType = name.Substring(0, slash); name = name.Substring(slash + 1); }
            return AndroidHost.FindResourceValue(defType ?? "Id", name);
        }

        public Theme NewTheme() => new Theme();

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException() { }
            public NotFoundException(string message) : base(message) { }
        }

        public class Theme : Java.Lang.Object
        {
            readonly List<int> styles = new List<int>();
            public void ApplyStyle(int resId, bool force) => styles.Add(resId);
            public bool ResolveAttribute(int resid, TypedValue outValue, bool resolveRefs)
            {
                if (outValue != null) { outValue.ResourceId = 0; outValue.Data = 0; }
                // Nothing resolves in this stub: the value is zeroed and false returned, whereas
                // Android fills it from the theme's styles.
                return false;
            }
            public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray(null, attrs);
            public TypedArray ObtainStyledAttributes(int resId, int[] attrs) => new TypedArray(null, attrs);
            public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray(set, attrs);
        }
    }

    /// <summary>Styled attributes: no theme runs here, so each asks answers its default.</summary>
    public class TypedArray : Java.Lang.Object
    {
        readonly IAttributeSet set;
        readonly int[] attrs;
        internal TypedArray(IAttributeSet set, int[] attrs) { this.set = set; this.attrs = attrs ?? new int[0]; }
        public int Length() => attrs.Length;
        public bool HasValue(int index) => false;
        public string GetString(int index) => null;
        public bool GetBoolean(int index, bool defValue) => defValue;
        public int GetInt(int index, int defValue) => defValue;
        public int GetInteger(int index, int defValue) => defValue;
        public float GetFloat(int index, float defValue) => defValue;
        public int GetDimensionPixelSize(int index, int defValue) => defValue;
        public int GetDimensionPixelOffset(int index, int defValue) => defValue;
        public Color GetColor(int index, Color defValue) => defValue;
        public Color GetColor(int index, int defValue) => new Color(defValue);
        public ColorStateList GetColorStateList(int index) => null;
        public Drawable GetDrawable(int index) => null;
        public void Recycle() { }
    }

    public enum Orientation { Undefined = 0, Portrait = 1, Square = 3 }

    [Flags]
    public enum UiMode { TypeNormal = 1, NightNo = 16 }

    public class Configuration : Java.Lang.Object
    {
        public Configuration() { }
        public Configuration(Configuration o) { Orientation = o.Orientation; UiMode = o.UiMode; FontScale = o.FontScale; Locale = o.Locale; }
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public UiMode UiMode { get; set; } = UiMode.TypeNormal | UiMode.NightNo;
        public float FontScale { get; set; } = 1f;
        public Java.Util.Locale Locale { get; set; }
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int[][] states, int[] colors) { States = states; Colors = colors; }
        public int[][] States { get; }
        public int[] Colors { get; }
        public int DefaultColor => Colors != null && Colors.Length > 0 ? Colors[Colors.Length - 1] : 0;
        public static ColorStateList ValueOf(Color color) => new ColorStateList(new[] { new int[0] }, new[] { color.ToArgb() });
    }

    public class AssetManager : Java.Lang.Object
    {
        /// <summary>The Assets folders beside the parts' Resources folders, the app's own first.</summary>
        static global::System.Collections.Generic.IEnumerable<string> AssetDirectories()
        {
            if (AndroidHost.ResourceDirectories.Count == 0) AndroidHost.DiscoverResourceDirectories();
            foreach (var dir in AndroidHost.ResourceDirectories)
                yield return Path.Combine(Path.GetDirectoryName(dir) ?? dir, "Assets");
        }

        public global::System.IO.Stream Open(string fileName)
        {
            foreach (var assets in AssetDirectories())
            {
                var path = Path.Combine(assets, fileName);
                if (File.Exists(path)) return File.OpenRead(path);
            }
            // the framework's FileNotFoundException, which the project's loaders catch
            throw new FileNotFoundException("Asset not found: " + fileName, fileName);
        }

        /// <summary>The names of the files and folders in an assets folder ("" is the root).</summary>
        public string[] List(string path)
        {
            var names = new global::System.Collections.Generic.List<string>();
            foreach (var assets in AssetDirectories())
            {
                var dir = Path.Combine(assets, path ?? string.Empty);
                if (!Directory.Exists(dir)) continue;
                foreach (var entry in Directory.EnumerateFileSystemEntries(dir))
                    if (!names.Contains(Path.GetFileName(entry))) names.Add(Path.GetFileName(entry));
            }
            return names.ToArray();
        }
    }
}
