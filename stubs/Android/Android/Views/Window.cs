// Stand-in for Mono.Android's Android.Views menus, window, display and input events: IMenu/IMenuItem built by
// MenuInflater from Resources/menu XML, the activity's Window (flags, colours, content view), the window
// manager's Display, MotionEvent and KeyEvent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hosting;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    [Flags]
    public enum ShowAsAction { Never = 0, Always = 2 }

    public interface IMenuItem : IJavaObject, IDisposable
    {
        int ItemId { get; }
        int GroupId { get; }
        int Order { get; }
        string TitleFormatted { get; }
        bool IsVisible { get; }
        bool IsEnabled { get; }
        bool IsChecked { get; }
        Drawable Icon { get; }
        View ActionView { get; }
        IMenuItem SetTitle(string title);
        IMenuItem SetTitle(int title);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetIcon(Drawable icon);
    }

    public interface IMenuItemOnMenuItemClickListener : IJavaObject, IDisposable
    {
        bool OnMenuItemClick(IMenuItem item);
    }

    public interface IMenu : IJavaObject, IDisposable
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title);
        void Clear();
    }

    /// <summary>A menu kept as a list of items (the toolbar's menu; the host's screen command lists it).</summary>
    public class MenuImpl : Java.Lang.Object, IMenu
    {
        readonly List<MenuItemImpl> items = new List<MenuItemImpl>();
        public IReadOnlyList<MenuItemImpl> Items => items;
        public int Size() => items.Count;
        public IMenuItem GetItem(int index) => items[index];
        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
        public IMenuItem Add(string title) => Add(0, 0, 0, title);
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItemImpl(groupId, itemId, order, title);
            items.Add(item);
            return item;
        }
        public IMenuItem Add(int groupId, int itemId, int order, Java.Lang.ICharSequence title) => Add(groupId, itemId, order, title?.ToString());
        public void Clear() => items.Clear();
    }

    public class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        public MenuItemImpl(int groupId, int itemId, int order, string title) { GroupId = groupId; ItemId = itemId; Order = order; TitleFormatted = title; }
        public int ItemId { get; }
        public int GroupId { get; }
        public int Order { get; }
        public string TitleFormatted { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public bool IsEnabled { get; private set; } = true;
        public bool IsChecked { get; private set; }
        public Drawable Icon { get; private set; }
        public View ActionView { get; private set; }
        public string ContentDescription { get; set; }
        public IMenuItemOnMenuItemClickListener ClickListener { get; private set; }
        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }
        public IMenuItem SetTitle(int title) { TitleFormatted = AndroidHost.Application?.GetString(title); return this; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
        public IMenuItem SetIcon(int iconRes) { Icon = new ResourceDrawable(iconRes, null); return this; }
        public IMenuItem SetIcon(Drawable icon) { Icon = icon; return this; }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }

        /// <summary>Adds the items of Resources/menu/NAME.xml (ids and titles) to the menu.</summary>
        public void Inflate(int menuRes, IMenu menu)
        {
            var (_, name) = AndroidHost.ResourceName(menuRes);
            var path = name != null ? AndroidHost.FindResourceFile("menu", name) : null;
            // A menu with no XML is logged and skipped, leaving the menu unchanged, where Android
            // throws Resources.NotFoundException.
            if (path == null) { AndroidHost.Log("[android] no menu XML for " + (name ?? menuRes.ToString())); return; }
            int order = 0;
            foreach (var e in XDocument.Load(path).Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var id = (string)e.Attribute(XName.Get("id", LayoutInflater.AndroidNamespace));
                var title = (string)e.Attribute(XName.Get("title", LayoutInflater.AndroidNamespace));
                // Only id, title and visible are read, and every item gets group 0 and an order
                // equal to its position; icons, showAsAction, groups and submenus that Android's
                // inflater handles are ignored here.
                var item = menu.Add(0, id != null ? LayoutInflater.ResolveId(id) : 0, order++, LayoutInflater.ResolveString(title));
                var visible = (string)e.Attribute(XName.Get("visible", LayoutInflater.AndroidNamespace));
                if (visible == "false") item.SetVisible(false);
            }
        }
    }

    [Flags]
    public enum WindowManagerFlags
    {
Secure = 8192,     }

    public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }

    public class Window : Java.Lang.Object
    {
        readonly Context context;
        public Window(Context context) { this.context = context; }

        public WindowManagerFlags Flags { get; private set; }
        public Color StatusBarColor { get; set; }
        public View DecorView { get; internal set; }
        public View CurrentFocus => DecorView?.FindFocus();
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public Drawable BackgroundDrawable { get; private set; }
        public Context Context => context;

        public void AddFlags(WindowManagerFlags flags) => Flags |= flags;
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Flags = (Flags & ~mask) | (flags & mask);
        public void SetStatusBarColor(Color color) => StatusBarColor = color;
        public void SetLayout(int width, int height) { Attributes.Width = width; Attributes.Height = height; }
        /// <summary>
        /// Always returns true and changes nothing here, whereas Android returns whether the
        /// feature is supported and throws if it is requested after content has been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) => true;
        public void SetBackgroundDrawable(Drawable drawable) => BackgroundDrawable = drawable;
        public View FindViewById(int id) => DecorView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => DecorView?.FindViewById<T>(id);
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
        public GravityFlags Gravity { get; set; }
        public WindowManagerFlags Flags { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public interface IWindowManager : IJavaObject, IDisposable
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    public class Display : Java.Lang.Object
    {
        /// <summary>
        /// Fills outMetrics from a newly built DisplayMetrics, not from the real screen as Android
        /// does, so every caller sees the same values whatever the device.
        /// </summary>
        public void GetMetrics(DisplayMetrics outMetrics) => outMetrics?.SetTo(new DisplayMetrics());
        public int Width => new DisplayMetrics().WidthPixels;
        public int Height => new DisplayMetrics().HeightPixels;
    }

    [Flags]
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Mask = 255 }

    public sealed class MotionEvent : Java.Lang.Object
    {
        MotionEvent(MotionEventActions action, float x, float y) { Action = action; X = x; Y = y; }
        /// <summary>
        /// The down time, event time and meta state are dropped; only the action and coordinates
        /// are kept.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y);
        public MotionEventActions Action { get; }
        public float X { get; }
        public float Y { get; }
        /// <summary>
        /// Does nothing here; on Android, Recycle returns the event to a shared pool, so it must
        /// not be used afterwards.
        /// </summary>
        public void Recycle() { }
    }

    public enum KeyEventActions { Down = 0, Up = 1, Multiple = 2 }

    public enum Keycode { Unknown = 0, Back = 4, Menu = 82, Tab = 61, Space = 62 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
    }
}

namespace Android.Views.InputMethods
{
    [Flags]
    public enum HideSoftInputFlags { None = 0, NotAlways = 2 }

    [Flags]
    public enum ShowFlags { Implicit = 1 }

    [Flags]
    public enum ShowSoftInputFlags { None = 0, Implicit = 1 }

    [Flags]
    public enum ImeAction { Unspecified = 0, None = 1, Next = 5, Done = 6 }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool IsSoftKeyboardShown { get; private set; }
        public bool IsActive => IsSoftKeyboardShown;
        /// <summary>
        /// These calls only flip IsSoftKeyboardShown and always return true; the token, view and
        /// flags are ignored, and IsActive mirrors that flag rather than reporting whether a view
        /// is active in the input method as on Android.
        /// </summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) { IsSoftKeyboardShown = false; return true; }
        public bool ShowSoftInput(View view, ShowFlags flags) { IsSoftKeyboardShown = true; return true; }
        public bool ShowSoftInput(View view, ShowSoftInputFlags flags) { IsSoftKeyboardShown = true; return true; }
    }
}

namespace Android.Views.Accessibility
{
    // Named by a using in the Droid parts; no member of it is called.
    internal static class NamespaceAnchor { }
}
