// Stand-in for Mono.Android's Android.Views.View and ViewGroup: a view keeps its state (id, visibility,
// enabled, selected, tag, padding, layout params, children, listeners) and raises its events when acted on
// (PerformClick raises Click and the click listener). Nothing is drawn; sizes are whatever was last set.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hosting;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum ImportantForAutofill { Auto = 0, Yes = 1, No = 2}

    public enum LayoutDirection { Locale = 3 }

    [Flags]
    public enum GravityFlags
    {
Left = 3, Right = 5, Top = 48, Bottom = 80, CenterVertical = 16, CenterHorizontal = 1, Center = 17, Fill = 119, Start = 8388611, End = 8388613,     }

    public interface IViewParent : IJavaObject, IDisposable
    {
        IViewParent Parent { get; }
        void RequestLayout();
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        static int nextGeneratedId = 1;

        readonly Context context;
        ViewStates visibility = ViewStates.Visible;
        bool enabled = true;
        Java.Lang.Object tag;
        IOnClickListener clickListener;
        IOnFocusChangeListener focusChangeListener;
        ViewGroup.LayoutParams layoutParams;
        internal ViewGroup parent;
        bool attached;

        public View(Context context) { this.context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context => context ?? AndroidHost.CurrentActivity ?? (Context)AndroidHost.Application;
        public Resources Resources => Context?.Resources;

        public virtual int Id { get; set; } = NoId;

        public static View Inflate(Context context, int resource, ViewGroup root) => LayoutInflater.From(context).Inflate(resource, root);

        public static int GenerateViewId() => 0x00100000 + System.Threading.Interlocked.Increment(ref nextGeneratedId);

        // ---- state ----

        public virtual ViewStates Visibility
        {
            get => visibility;
            set
            {
                if (visibility == value) return;
                visibility = value;
                OnVisibilityChanged(this, value);
            }
        }

        protected virtual void OnVisibilityChanged(View changedView, ViewStates visibility) { }

        public virtual bool Enabled { get => enabled; set { enabled = value; RefreshDrawableState(); } }
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public virtual bool Selected { get; set; }
        public virtual bool Activated { get; set; }
        public ViewOutlineProvider OutlineProvider { get; set; }
        public bool NestedScrollingEnabled { get; set; }
        public LayoutDirection LayoutDirection { get; set; }

        public string ContentDescription { get; set; }
        public ImportantForAutofill ImportantForAutofill { get; set; }

        public float Alpha { get; set; } = 1f;
        public float TranslationX { get; set; }
        public float Rotation { get; set; }
        public float Elevation { get; set; }

        public virtual Java.Lang.Object Tag { get => tag; set => tag = value; }

        public ViewGroup.LayoutParams LayoutParameters
        {
            get => layoutParams;
            set { layoutParams = value; RequestLayout(); }
        }

        public IViewParent Parent => parent;
        public View RootView { get { View v = this; while (v.parent != null) v = v.parent; return v; } }
        public bool IsAttachedToWindow => attached;
        public bool IsShown { get { for (View v = this; v != null; v = v.parent) if (v.visibility != ViewStates.Visible) return false; return attached; } }
        public IBinder WindowToken => attached ? new WindowTokenBinder() : null;
        sealed class WindowTokenBinder : Java.Lang.Object, IBinder { }

        // ---- geometry ----

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredHeight { get; private set; }
        public int ScrollX { get; set; }
        public int ScrollY { get; set; }
        public int PaddingTop { get; private set; }
        public int PaddingBottom { get; private set; }

        public void SetPadding(int left, int top, int right, int bottom) { PaddingTop = top; PaddingBottom = bottom; }
        public void ScrollTo(int x, int y) { ScrollX = x; ScrollY = y; }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => MeasuredHeight = MeasureSpec.GetSize(heightMeasureSpec);

        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            int ow = Width, oh = Height;
            Left = l; Top = t; Right = r; Bottom = b;
            if (changed && (Width != ow || Height != oh)) OnSizeChanged(Width, Height, ow, oh);
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }
        protected virtual void OnDraw(Canvas canvas) { }
        public virtual void Draw(Canvas canvas) => OnDraw(canvas);
        protected virtual int[] OnCreateDrawableState(int extraSpace) => new int[extraSpace];
        protected static int[] MergeDrawableStates(int[] baseState, int[] additionalState) => baseState.Concat(additionalState).ToArray();

        internal virtual void DispatchAttached(bool isAttached)
        {
            if (attached == isAttached) return;
            attached = isAttached;
        }

        public virtual void RequestLayout() { }
        public void Invalidate() { }
        public void Invalidate(Rect dirty) { }
        public void RefreshDrawableState() { }

        // ---- background ----

        public Drawable Background { get; set; }
        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        public void SetBackgroundResource(int resid) => Background = resid == 0 ? null : Resources?.GetDrawable(resid);
        public void SetBackgroundDrawable(Drawable d) => Background = d;
        public ColorStateList BackgroundTintList { get; set; }

        // ---- events ----

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public void SetOnClickListener(IOnClickListener l) { clickListener = l; if (l != null) Clickable = true; }
        public IOnFocusChangeListener OnFocusChangeListener { get => focusChangeListener; set => focusChangeListener = value; }
        public bool HasOnClickListeners => clickListener != null || Click != null;

        /// <summary>Acts as a tap: raises Click and the click listener (when enabled).</summary>
        public virtual bool PerformClick()
        {
            if (!Enabled) return false;
            bool handled = false;
            if (Click != null) { Click(this, EventArgs.Empty); handled = true; }
            if (clickListener != null) { clickListener.OnClick(this); handled = true; }
            return handled;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (Touch != null) { var a = new TouchEventArgs(true, e); Touch(this, a); if (a.Handled) return true; }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Up && (Clickable || HasOnClickListeners)) return PerformClick();
            return Clickable;
        }

        // ---- focus ----

        public bool IsFocused { get; private set; }
        public bool HasFocus => IsFocused;
        public virtual View FindFocus() => IsFocused ? this : null;

        public bool RequestFocus()
        {
            if (IsFocused) return true;
            if (RootView is ViewGroup root) root.FindFocus()?.ClearFocus();
            IsFocused = true;
            OnFocusChanged(true, FocusSearchDirection.Down, null);
            return true;
        }

        public bool RequestFocus(FocusSearchDirection direction) => RequestFocus();

        public void ClearFocus()
        {
            if (!IsFocused) return;
            IsFocused = false;
            OnFocusChanged(false, FocusSearchDirection.Down, null);
        }

        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            FocusChange?.Invoke(this, new FocusChangeEventArgs(gainFocus));
            focusChangeListener?.OnFocusChange(this, gainFocus);
        }

        // ---- finding ----

        public T FindViewById<T>(int id) where T : View => FindViewTraversal(id) as T;
        public View FindViewById(int id) => FindViewTraversal(id);

        internal virtual View FindViewTraversal(int id) => id != NoId && Id == id ? this : null;
        internal virtual View FindViewWithTagTraversal(Java.Lang.Object t) => t != null && Equals(t, tag) ? this : null;

        // ---- posting ----

        public bool Post(Action action) { AndroidHost.Post(action); return true; }
        public bool Post(Java.Lang.IRunnable action) => Post(action.Run);
        public bool PostDelayed(Action action, long delayMillis) => Handler.PostDelayed(action, delayMillis);
        public bool PostDelayed(Java.Lang.IRunnable action, long delayMillis) => Handler.PostDelayed(action, delayMillis);
        public Handler Handler { get; } = new Handler(Looper.MainLooper);

        // ---- animation ----

        ViewPropertyAnimator animator;
        public ViewPropertyAnimator Animate() => animator ??= new ViewPropertyAnimator(this);
        public Android.Views.Animations.Animation Animation { get; set; }
        public void StartAnimation(Android.Views.Animations.Animation animation) { Animation = animation; animation?.RunOn(this); }
        public bool FitsSystemWindows { get; set; }
        public void SetFitsSystemWindows(bool fitSystemWindows) => FitsSystemWindows = fitSystemWindows;
        public Android.Animation.StateListAnimator StateListAnimator { get; set; }
        public Display Display => new Display();

        /// <summary>The text the host's screen command shows for this view.</summary>
        internal virtual string DescribeText() => null;

        /// <summary>The view's text as the host's screen command shows it (text, checked state, progress...).</summary>
        public string DescribeTextForHost() => DescribeText() ?? ContentDescription;

        // ---- nested types ----

        public interface IOnClickListener : IJavaObject, IDisposable { void OnClick(View v); }
        public interface IOnFocusChangeListener : IJavaObject, IDisposable { void OnFocusChange(View v, bool hasFocus); }

        public static class MeasureSpec
        {
            const int ModeShift = 30;
            const int ModeMask = 0x3 << ModeShift;
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);
            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; }
            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }

    }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824 }

    public enum FocusSearchDirection { Left = 17, Up = 33, Right = 66, Down = 130 }

    public class ViewOutlineProvider : Java.Lang.Object
    {
        public static ViewOutlineProvider Background { get; } = new ViewOutlineProvider();
        public static ViewOutlineProvider Bounds { get; } = new ViewOutlineProvider();
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        internal IReadOnlyList<View> Children => children;
        public Android.Animation.LayoutTransition LayoutTransition { get; set; }

        public virtual void AddView(View child) => AddView(child, -1);
        public virtual void AddView(View child, int index) => AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams());
        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);
        public virtual void AddView(View child, int width, int height) => AddView(child, -1, new LayoutParams(width, height));

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child == null) throw new Java.Lang.IllegalArgumentException("Cannot add a null child view to a ViewGroup");
            if (child.parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            if (@params != null) child.LayoutParameters = @params;
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
            child.parent = this;
            if (IsAttachedToWindow) child.DispatchAttached(true);
            OnViewAdded(child);
        }

        public virtual void RemoveView(View view)
        {
            if (view == null || !children.Remove(view)) return;
            Detach(view);
        }

        void Detach(View view)
        {
            view.parent = null;
            if (view.IsFocused) view.ClearFocus();
            view.DispatchAttached(false);
        }

        public virtual void RemoveViewAt(int index) { var v = GetChildAt(index); if (v != null) RemoveView(v); }

        public virtual void RemoveAllViews()
        {
            var all = children.ToList();
            children.Clear();
            foreach (var v in all) Detach(v);
        }

        public virtual void OnViewAdded(View child) { }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new MarginLayoutParams(Context, attrs);

        public void OffsetDescendantRectToMyCoords(View descendant, Rect rect) { }

        internal override void DispatchAttached(bool isAttached)
        {
            base.DispatchAttached(isAttached);
            foreach (var c in children.ToList()) c.DispatchAttached(isAttached);
        }

        public override View FindFocus()
        {
            if (IsFocused) return this;
            foreach (var c in children) { var f = c.FindFocus(); if (f != null) return f; }
            return null;
        }

        internal override View FindViewTraversal(int id)
        {
            if (id != NoId && Id == id) return this;
            foreach (var c in children) { var v = c.FindViewTraversal(id); if (v != null) return v; }
            return null;
        }

        internal override View FindViewWithTagTraversal(Java.Lang.Object t)
        {
            var self = base.FindViewWithTagTraversal(t);
            if (self != null) return self;
            foreach (var c in children) { var v = c.FindViewWithTagTraversal(t); if (v != null) return v; }
            return null;
        }

        IViewParent IViewParent.Parent => Parent;

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
            public LayoutParams(Context c, IAttributeSet attrs)
            {
                Width = ParseSize(attrs?.GetAttributeValue(LayoutInflater.AndroidNamespace, "layout_width"), c);
                Height = ParseSize(attrs?.GetAttributeValue(LayoutInflater.AndroidNamespace, "layout_height"), c);
            }
            protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            internal static int ParseSize(string value, Context c)
            {
                if (string.IsNullOrEmpty(value)) return WrapContent;
                if (value == "match_parent" || value == "fill_parent") return MatchParent;
                if (value == "wrap_content") return WrapContent;
                if (value.StartsWith("@")) return 0;
                return (int)Resources.ParseDimension(value, c?.Resources?.DisplayMetrics ?? new DisplayMetrics());
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams m) { LeftMargin = m.LeftMargin; TopMargin = m.TopMargin; RightMargin = m.RightMargin; BottomMargin = m.BottomMargin; }
            }
            public MarginLayoutParams(MarginLayoutParams source) : this((LayoutParams)source) { }
            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                int M(string n) => (int)Resources.ParseDimension(attrs?.GetAttributeValue(LayoutInflater.AndroidNamespace, n) ?? "0", c?.Resources?.DisplayMetrics ?? new DisplayMetrics());
                var all = attrs?.GetAttributeValue(LayoutInflater.AndroidNamespace, "layout_margin");
                if (all != null) LeftMargin = TopMargin = RightMargin = BottomMargin = M("layout_margin");
                else { LeftMargin = M("layout_marginStart"); if (LeftMargin == 0) LeftMargin = M("layout_marginLeft"); TopMargin = M("layout_marginTop"); RightMargin = M("layout_marginEnd"); if (RightMargin == 0) RightMargin = M("layout_marginRight"); BottomMargin = M("layout_marginBottom"); }
            }
            protected MarginLayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public int MarginStart { get => LeftMargin; set => LeftMargin = value; }
            public int MarginEnd { get => RightMargin; set => RightMargin = value; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        readonly List<Action> changes = new List<Action>();
        Action startAction, endAction;
        Android.Animation.Animator.IAnimatorListener listener;
        long duration = 300;
        bool scheduled;

        internal ViewPropertyAnimator(View view) { this.view = view; }

        ViewPropertyAnimator Add(Action change) { changes.Add(change); Schedule(); return this; }

        void Schedule()
        {
            if (scheduled) return;
            scheduled = true;
            AndroidHost.Post(Run);
        }

        /// <summary>No frames are drawn: the end values are set at once and the end callbacks run.</summary>
        void Run()
        {
            scheduled = false;
            var todo = changes.ToList(); changes.Clear();
            var start = startAction; var end = endAction; var l = listener;
            startAction = null; endAction = null;
            start?.Invoke();
            l?.OnAnimationStart(null);
            foreach (var c in todo) c();
            l?.OnAnimationEnd(null);
            end?.Invoke();
        }

        public ViewPropertyAnimator Alpha(float value) => Add(() => view.Alpha = value);
        public ViewPropertyAnimator TranslationX(float value) => Add(() => view.TranslationX = value);
        public ViewPropertyAnimator RotationBy(float value) => Add(() => view.Rotation += value);
        public ViewPropertyAnimator SetDuration(long value) { duration = value; return this; }
        public ViewPropertyAnimator SetInterpolator(Android.Animation.ITimeInterpolator value) => this;
        public ViewPropertyAnimator SetListener(Android.Animation.Animator.IAnimatorListener value) { listener = value; Schedule(); return this; }
        public long Duration => duration;
        public void Start() => Schedule();
        public void Cancel() { changes.Clear(); startAction = null; endAction = null; }
    }
}
