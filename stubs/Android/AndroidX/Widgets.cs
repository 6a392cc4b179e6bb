// Stand-in for the AndroidX widgets the code uses: AppCompat Toolbar (title, navigation click, a menu the
// host can tap), AppCompat widgets, ConstraintLayout with Group (a group's visibility is applied to the
// views it references) and ConstraintSet, CardView, NestedScrollView, ContentLoadingProgressBar.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hosting;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Toolbar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected Toolbar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Title { get; set; }
        public string Subtitle { get; set; }
        public Java.Lang.ICharSequence TitleFormatted { get => Title == null ? null : new Java.Lang.String(Title); set => Title = value?.ToString(); }
        public Drawable NavigationIcon { get; set; }
        internal bool ShowsUp { get; set; }
        public IMenu Menu { get; } = new MenuImpl();

        public event EventHandler NavigationClick;
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        View.IOnClickListener navigationListener;

        public void SetTitle(int resId) => Title = Context.GetString(resId);
        /// <summary>
        /// The color is ignored here, unlike AppCompat's Toolbar, which applies it to the title
        /// text.
        /// </summary>
        public void SetTitleTextColor(Color color) { }
        public void SetNavigationIcon(int resId) => NavigationIcon = resId == 0 ? null : new ResourceDrawable(resId, null);
        public void SetNavigationIcon(Drawable icon) => NavigationIcon = icon;
        public void SetNavigationOnClickListener(View.IOnClickListener listener) => navigationListener = listener;

        /// <summary>Taps the navigation (up) button.</summary>
        public void PerformNavigationClick()
        {
            NavigationClick?.Invoke(this, EventArgs.Empty);
            navigationListener?.OnClick(this);
        }

        /// <summary>Taps one of the toolbar's own menu items.</summary>
        public bool PerformMenuItemClick(IMenuItem item)
        {
            var args = new MenuItemClickEventArgs(true, item);
            MenuItemClick?.Invoke(this, args);
            return args.Handled;
        }

        internal override string DescribeText() => Title;

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, int gravity) : base(width, height) { Gravity = gravity; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public int Gravity { get; set; }
        }
    }

    public class AppCompatEditText : EditText
    {
        public AppCompatEditText(Context context) : base(context) { }
        public AppCompatEditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatEditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected AppCompatEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class AppCompatImageButton : ImageButton
    {
        public AppCompatImageButton(Context context) : base(context) { }
        public AppCompatImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { }
        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public SwitchCompat(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected SwitchCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class LinearLayoutCompat : LinearLayout
    {
        public LinearLayoutCompat(Context context) : base(context) { }
        public LinearLayoutCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayoutCompat(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected LinearLayoutCompat(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}

namespace AndroidX.ConstraintLayout.Widget
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public ConstraintLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ConstraintLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ConstraintLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ConstraintSet ConstraintSet { get; private set; }
        public void SetConstraintSet(ConstraintSet set) => ConstraintSet = set;

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);
        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

        public override void OnViewAdded(View child)
        {
            base.OnViewAdded(child);
            foreach (var helper in Children.OfType<ConstraintHelper>()) helper.UpdateReferenced(this);
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public const int Parent = 0;
            public const int Unset = -1;
            public const int ChainSpread = 0;

            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public int TopToTop { get; set; } = Unset;
            public int TopToBottom { get; set; } = Unset;
            public int BottomToBottom { get; set; } = Unset;
            public int BottomToTop { get; set; } = Unset;
            public int StartToStart { get; set; } = Unset;
            public int StartToEnd { get; set; } = Unset;
            public int EndToEnd { get; set; } = Unset;
            public int EndToStart { get; set; } = Unset;
            /// <summary>
            /// Does nothing here, unlike ConstraintLayout, which resolves the constraints that were
            /// set into its internal layout state.
            /// </summary>
            public void Validate() { }
        }
    }

    /// <summary>A helper that references other views of its ConstraintLayout by id (app:constraint_referenced_ids).</summary>
    public abstract class ConstraintHelper : View
    {
        protected ConstraintHelper(Context context) : base(context) { }
        protected ConstraintHelper(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ConstraintHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        int[] referencedIds = new int[0];
        internal string[] ReferencedIdNames { set => referencedIds = value.Select(AndroidHost.IdValue).ToArray(); }
        public void AddView(View view) { if (view.Id != NoId && !referencedIds.Contains(view.Id)) referencedIds = referencedIds.Concat(new[] { view.Id }).ToArray(); }

        internal virtual void UpdateReferenced(ConstraintLayout container) { }

        protected IEnumerable<View> ReferencedViews()
        {
            if (!(Parent is ViewGroup container)) yield break;
            foreach (var id in referencedIds)
            {
                var v = container.FindViewById(id);
                if (v != null) yield return v;
            }
        }
    }

    /// <summary>A group: its visibility and elevation are given to every view it references.</summary>
    public class Group : ConstraintHelper
    {
        public Group(Context context) : base(context) { }
        public Group(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// defStyleAttr is dropped here, whereas the AndroidX Group passes it on to its base
        /// constructor.
        /// </summary>
        public Group(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { }
        protected Group(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override ViewStates Visibility
        {
            get => base.Visibility;
            set
            {
                base.Visibility = value;
                foreach (var v in ReferencedViews()) v.Visibility = value;
            }
        }

        internal override void UpdateReferenced(ConstraintLayout container)
        {
            if (base.Visibility == ViewStates.Visible) return;
            foreach (var v in ReferencedViews()) v.Visibility = base.Visibility;
        }
    }

    /// <summary>Constraints as data: ApplyTo copies what was set into the children's layout params.</summary>
    public class ConstraintSet : Java.Lang.Object
    {
        public const int ParentId = 0;
        public const int Left = 1, Right = 2, Top = 3, Bottom = 4, Baseline = 5, Start = 6, End = 7;
        public const int ChainSpread = 0, ChainSpreadInside = 1, ChainPacked = 2;
        public const int Horizontal = 0, Vertical = 1;
        public const int Visible = 0, Invisible = 4, Gone = 8;

        readonly Dictionary<int, List<(int side, int endId, int endSide, int margin)>> connections = new Dictionary<int, List<(int, int, int, int)>>();
        readonly Dictionary<int, ViewStates> visibility = new Dictionary<int, ViewStates>();
        readonly Dictionary<int, (int? w, int? h)> sizes = new Dictionary<int, (int?, int?)>();

        /// <summary>
        /// Empty in this stub, unlike ConstraintSet, which copies the constraints of the layout's
        /// children.
        /// </summary>
        public void Clone(ConstraintLayout constraintLayout) { }
        /// <summary>
        /// Empty in this stub, unlike ConstraintSet, which loads the constraints from the given
        /// layout resource.
        /// </summary>
        public void Clone(Context context, int constraintLayoutId) { }
        /// <summary>
        /// Only connections are copied here, and visibility and size entries are not taken from the
        /// source set, unlike ConstraintSet, whose clone copies every constraint of each view.
        /// </summary>
        public void Clone(ConstraintSet set) { foreach (var kv in set.connections) connections[kv.Key] = kv.Value.ToList(); }

        List<(int, int, int, int)> For(int id) => connections.TryGetValue(id, out var l) ? l : connections[id] = new List<(int, int, int, int)>();

        public void Connect(int startID, int startSide, int endID, int endSide) => Connect(startID, startSide, endID, endSide, 0);
        public void Connect(int startID, int startSide, int endID, int endSide, int margin)
        {
            var l = For(startID);
            l.RemoveAll(c => c.Item1 == startSide);
            l.Add((startSide, endID, endSide, margin));
        }

        public void Clear(int viewId) => connections.Remove(viewId);
        public void Clear(int viewId, int anchor) => For(viewId).RemoveAll(c => c.Item1 == anchor);
        public void SetVisibility(int viewId, int visibility) => this.visibility[viewId] = (ViewStates)visibility;

        public void CreateHorizontalChain(int leftId, int leftSide, int rightId, int rightSide, int[] chainIds, float[] weights, int style)
        {
            // weights and style are ignored here, unlike ConstraintSet, which stores the chain
            // style and the weights on the chained views.
            for (int i = 0; i < chainIds.Length; i++)
            {
                Connect(chainIds[i], Left, i == 0 ? leftId : chainIds[i - 1], i == 0 ? leftSide : Right);
                Connect(chainIds[i], Right, i == chainIds.Length - 1 ? rightId : chainIds[i + 1], i == chainIds.Length - 1 ? rightSide : Left);
            }
        }

        public void ApplyTo(ConstraintLayout constraintLayout)
        {
            foreach (var kv in connections)
            {
                var view = constraintLayout.FindViewById(kv.Key);
                if (!(view?.LayoutParameters is ConstraintLayout.LayoutParams lp)) continue;
                foreach (var (side, endId, endSide, margin) in kv.Value)
                {
                    switch (side)
                    {
                        case Top: if (endSide == Top) lp.TopToTop = endId; else lp.TopToBottom = endId; lp.TopMargin = margin; break;
                        case Bottom: if (endSide == Bottom) lp.BottomToBottom = endId; else lp.BottomToTop = endId; lp.BottomMargin = margin; break;
                        // Left and Start are merged into the start fields here, and Right and End
                        // into the end fields, whereas ConstraintLayout keeps left/right and
                        // start/end constraints apart.
                        case Left: case Start: if (endSide == Left || endSide == Start) lp.StartToStart = endId; else lp.StartToEnd = endId; lp.LeftMargin = margin; break;
                        case Right: case End: if (endSide == Right || endSide == End) lp.EndToEnd = endId; else lp.EndToStart = endId; lp.RightMargin = margin; break;
                    }
                }
            }
            foreach (var kv in visibility)
            {
                var view = constraintLayout.FindViewById(kv.Key);
                if (view != null) view.Visibility = kv.Value;
            }
            foreach (var kv in sizes)
            {
                var view = constraintLayout.FindViewById(kv.Key);
                if (view?.LayoutParameters == null) continue;
                if (kv.Value.w.HasValue) view.LayoutParameters.Width = kv.Value.w.Value;
                if (kv.Value.h.HasValue) view.LayoutParameters.Height = kv.Value.h.Value;
            }
            constraintLayout.SetConstraintSet(this);
        }
    }
}

namespace AndroidX.CardView.Widget
{
    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CardView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected CardView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Android.Content.Res.ColorStateList CardBackgroundColor { get; private set; }
        public virtual void SetCardBackgroundColor(Color color) => CardBackgroundColor = Android.Content.Res.ColorStateList.ValueOf(color);
        public virtual void SetCardBackgroundColor(Android.Content.Res.ColorStateList color) => CardBackgroundColor = color;
    }
}

namespace AndroidX.Core.Widget
{
    public class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public NestedScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected NestedScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        /// <summary>
        /// Jumps at once here, unlike NestedScrollView, which animates the scroll.
        /// </summary>
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
    }

    /// <summary>A progress bar whose Show/Hide set its visibility (no delay here).</summary>
    public class ContentLoadingProgressBar : ProgressBar
    {
        public ContentLoadingProgressBar(Context context) : base(context) { }
        public ContentLoadingProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { Indeterminate = true; }
        protected ContentLoadingProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public void Show() => AndroidHost.RunOnMain(() => Visibility = ViewStates.Visible);
        /// <summary>
        /// Also unlike ContentLoadingProgressBar, Hide here never waits for the bar to have been
        /// shown for a minimum time.
        /// </summary>
        public void Hide() => AndroidHost.RunOnMain(() => Visibility = ViewStates.Gone);
    }

    public static class TextViewCompat
    {
        public static void SetTextAppearance(TextView textView, int resId) => textView.SetTextAppearance(resId);
    }
}
