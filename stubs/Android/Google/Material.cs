// Stand-in for Google.Android.Material (Xamarin.Google.Android.Material): MaterialButton, MaterialCardView,
// TabLayout (tabs kept as data; selecting one raises TabSelected), TextInputLayout/TextInputEditText,
// AppBarLayout, Chip, BottomNavigationView (menu; selecting an item raises ItemSelected),
// FloatingActionButton, BottomSheetDialog, Snackbar (shown = recorded with the host).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hosting;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Google.Android.Material.Button
{
    public class MaterialButton : global::Android.Widget.Button
    {
        public MaterialButton(Context context) : base(context) { }
        public MaterialButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MaterialButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected MaterialButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Icon { get; set; }
        public int StrokeWidth { get; set; }
        public ColorStateList StrokeColor { get; set; }
        public bool Checked { get; set; }
    }
}

namespace Google.Android.Material.Card
{
    public class MaterialCardView : AndroidX.CardView.Widget.CardView
    {
        public MaterialCardView(Context context) : base(context) { }
        public MaterialCardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public MaterialCardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected MaterialCardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int StrokeWidth { get; set; }
        public Color StrokeColor { get; set; }
        public bool Checked { get; set; }
    }
}

namespace Google.Android.Material.Tabs
{
    public class TabLayout : HorizontalScrollView
    {
        readonly List<Tab> tabs = new List<Tab>();
        Tab selected;

        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TabLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected TabLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TabSelectedEventArgs> TabSelected;

        public Tab NewTab() => new Tab(this);
        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;
        public void AddTab(Tab tab) => AddTab(tab, tabs.Count == 0);
        public void AddTab(Tab tab, bool setSelected)
        {
            tabs.Add(tab);
            if (setSelected) SelectTab(tab);
        }

        public void RemoveAllTabs()
        {
            tabs.Clear();
            selected = null;
        }

        public void SelectTab(Tab tab)
        {
            // Picking the tab that is already selected returns with no event in this stub, where
            // the Material TabLayout reports a reselection; nothing is raised for the tab being
            // left either, which the library reports as unselected.
            if (tab == selected) return;
            var old = selected;
            selected = tab;
            if (tab != null) TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
        }

        internal override string DescribeText() => string.Join(" | ", tabs.Select(t => (t == selected ? "*" : "") + t.Text));

        public class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;
            internal Tab(TabLayout parent) { this.parent = parent; }
            public string Text { get; private set; }
            public Java.Lang.ICharSequence TextFormatted => Text == null ? null : new Java.Lang.String(Text);
            public int Position => parent.tabs.IndexOf(this);
            public Java.Lang.Object Tag { get; set; }
            public Drawable Icon { get; private set; }
            public bool IsSelected => parent.selected == this;
            public string ContentDescription { get; private set; }
            public Tab SetText(string text) { Text = text; return this; }
            public Tab SetText(int resId) { Text = parent.Context.GetString(resId); return this; }
            public Tab SetIcon(int resId) { Icon = new ResourceDrawable(resId, null); return this; }
            public Tab SetIcon(Drawable icon) { Icon = icon; return this; }
            public Tab SetContentDescription(string description) { ContentDescription = description; return this; }
            public void Select() => parent.SelectTab(this);
        }

        public class TabSelectedEventArgs : EventArgs { public TabSelectedEventArgs(Tab tab) { Tab = tab; } public Tab Tab { get; } }
    }
}

namespace Google.Android.Material.TextField
{
    public class TextInputLayout : LinearLayout
    {
        public const int EndIconPasswordToggle = 1;

        public TextInputLayout(Context context) : base(context) { }
        public TextInputLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextInputLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected TextInputLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public EditText EditText => FindEditText(this);
        static EditText FindEditText(ViewGroup g)
        {
            for (int i = 0; i < g.ChildCount; i++)
            {
                var c = g.GetChildAt(i);
                if (c is EditText e) return e;
                if (c is ViewGroup inner && FindEditText(inner) is EditText found) return found;
            }
            return null;
        }

        /// <summary>
        /// Setting Error leaves ErrorEnabled as it was in this stub, while the library's setError
        /// turns error display on when given text; DescribeText shows the error only when both are
        /// set.
        /// </summary>
        public string Error { get => ErrorFormatted?.ToString(); set => ErrorFormatted = value == null ? null : new Java.Lang.String(value); }
        public virtual Java.Lang.ICharSequence ErrorFormatted { get; set; }
        public bool ErrorEnabled { get; set; }
        public string Hint { get; set; }
        public int EndIconMode { get; set; }
        public Typeface Typeface { get; set; }
        /// <summary>
        /// The style resource is ignored in this stub.
        /// </summary>
        public void SetErrorTextAppearance(int resId) { }

        internal override string DescribeText() => Error != null && ErrorEnabled ? "error: " + Error : Hint;
    }

    public class TextInputEditText : AndroidX.AppCompat.Widget.AppCompatEditText
    {
        public TextInputEditText(Context context) : base(context) { }
        public TextInputEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextInputEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected TextInputEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Google.Android.Material.AppBar
{
    public class AppBarLayout : LinearLayout
    {
        public AppBarLayout(Context context) : base(context) { Orientation = global::Android.Widget.Orientation.Vertical; }
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { Orientation = global::Android.Widget.Orientation.Vertical; }
        protected AppBarLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Google.Android.Material.Chip
{
    public class Chip : CheckBox
    {
        public Chip(Context context) : base(context) { }
        public Chip(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Chip(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected Chip(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Drawable ChipIcon { get; set; }
        public string ChipText { get => Text; set => Text = value; }
        public void SetChipBackgroundColorResource(int id) { }
        public void SetChipIconResource(int id) => ChipIcon = id == 0 ? null : new ResourceDrawable(id, null);
    }
}

namespace Google.Android.Material.BottomNavigation
{
    public class BottomNavigationView : FrameLayout
    {
        readonly MenuImpl menu = new MenuImpl();

        public BottomNavigationView(Context context) : base(context) { }
        public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var menuRes = attrs?.GetAttributeResourceValue(global::Android.Views.LayoutInflater.AppNamespace, "menu", 0) ?? 0;
            if (menuRes != 0) InflateMenu(menuRes);
        }
        protected BottomNavigationView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public IMenu Menu => menu;
        /// <summary>
        /// Starts at 0 with no item current, where the library marks the first menu item selected
        /// once the menu is inflated; a Select of the first item therefore still raises
        /// ItemSelected here.
        /// </summary>
        int selectedId;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public void InflateMenu(int resId) => new MenuInflater(Context).Inflate(resId, menu);

        /// <summary>Selects a menu item, as tapping it does: ItemSelected runs and, when handled, the item becomes current.</summary>
        public void Select(int itemId)
        {
            var item = menu.FindItem(itemId);
            if (item == null) return;
            // Choosing the current item again returns silently here; the library calls the
            // reselected listener instead, or the selected listener again when none is set.
            if (itemId == selectedId) return;
            var args = new ItemSelectedEventArgs(true, item);
            ItemSelected?.Invoke(this, args);
            if (args.Handled) selectedId = itemId;
        }

        internal override string DescribeText() => string.Join(" | ", menu.Items.Select(i => (i.ItemId == selectedId ? "*" : "") + i.TitleFormatted));

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(bool handled, IMenuItem p0) { Handled = handled; P0 = p0; }
            public bool Handled { get; set; }
            public IMenuItem P0 { get; }
        }
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected FloatingActionButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Show and Hide change visibility at once, without the animation the library plays; Hide
        /// leaves the button Gone.
        /// </summary>
        public void Show() => Visibility = ViewStates.Visible;
        public void Hide() => Visibility = ViewStates.Gone;
    }

    public class ExtendedFloatingActionButton : Google.Android.Material.Button.MaterialButton
    {
        public ExtendedFloatingActionButton(Context context) : base(context) { }
        public ExtendedFloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ExtendedFloatingActionButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ExtendedFloatingActionButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace Google.Android.Material.BottomSheet
{
    public class BottomSheetDialog : AndroidX.AppCompat.App.AppCompatDialog
    {
        public BottomSheetDialog(Context context) : base(context) { }
        public BottomSheetDialog(Context context, int theme) : base(context, theme) { }
    }
}

namespace Google.Android.Material.Snackbar
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthShort = -1;
        public const int LengthLong = 0;

        string text;
        string actionText;
        Action<View> action;

        Snackbar(View parent, string text, int duration) { this.text = text; Duration = duration; View = new FrameLayout(parent.Context); }

        public static Snackbar Make(View view, string text, int duration) => new Snackbar(view, text, duration);
        public static Snackbar Make(View view, int resId, int duration) => new Snackbar(view, view.Context.GetString(resId), duration);
        public static Snackbar Make(View view, Java.Lang.ICharSequence text, int duration) => new Snackbar(view, text?.ToString(), duration);

        public View View { get; }
        public int Duration { get; set; }
        public Snackbar SetAction(string text, Action<View> listener) { actionText = text; action = listener; return this; }
        public Snackbar SetAction(int resId, Action<View> listener) => SetAction(View.Context.GetString(resId), listener);
        public Snackbar SetAction(string text, View.IOnClickListener listener) => SetAction(text, v => listener?.OnClick(v));
        /// <summary>
        /// The colour setters store nothing and only return the snackbar.
        /// </summary>
        public Snackbar SetActionTextColor(Color color) => this;
        public Snackbar SetActionTextColor(ColorStateList colors) => this;
        public Snackbar SetText(string message) { text = message; return this; }
        public Snackbar SetTextColor(Color color) => this;

        /// <summary>
        /// Each call appends one record with the message and any action label, e.g. Saved [Undo];
        /// nothing is queued or timed by Duration as in the library.
        /// </summary>
        public void Show() => AndroidHost.Record("snackbar", text + (actionText != null ? " [" + actionText + "]" : ""), this);
        /// <summary>
        /// Dismiss does nothing in this stub, so the recorded entry stays in the host's list.
        /// </summary>
        public void Dismiss() { }
    }
}
