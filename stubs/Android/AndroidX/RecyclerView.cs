// Stand-in for AndroidX.RecyclerView.Widget, AndroidX.ViewPager.Widget and AndroidX.ViewPager2: a RecyclerView
// asks its adapter for a view holder per item and binds it (every item is laid out: nothing scrolls off here),
// again whenever the adapter notifies a change; ViewPager/ViewPager2 show their current page (a view holder or
// a fragment from a FragmentStateAdapter) and raise page-selected callbacks when the page changes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Hosting;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.Fragment.App;

namespace AndroidX.RecyclerView.Widget
{
    public class RecyclerView : ViewGroup
    {
        Adapter adapter;
        LayoutManager layoutManager;
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        readonly List<ViewHolder> holders = new List<ViewHolder>();

        public const int NoPosition = -1;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RecyclerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        protected RecyclerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool HasFixedSize { get; set; }

        public Adapter GetAdapter() => adapter;
        public void SetAdapter(Adapter value)
        {
            adapter?.Detach(this);
            adapter = value;
            adapter?.Attach(this);
            Rebuild();
        }
        /// <summary>
        /// Real RecyclerView lays out nothing without a layout manager, but in this stub Rebuild
        /// adds every item whether or not one was set and never asks it where to place them.
        /// </summary>
        public void SetLayoutManager(LayoutManager value) { layoutManager = value; if (value != null) value.RecyclerView = this; }

        public void AddItemDecoration(ItemDecoration decor) => decorations.Add(decor);
        public void AddItemDecoration(ItemDecoration decor, int index) => decorations.Insert(index, decor);

        public int GetChildAdapterPosition(View child) => holders.FindIndex(h => h.ItemView == child) is int i && i >= 0 ? holders[i].Position : NoPosition;

        /// <summary>Makes and binds a holder for every item, in order, and lays them out as children.</summary>
        internal void Rebuild()
        {
            AndroidHost.RunOnMain(() =>
            {
                holders.Clear();
                RemoveAllViews();
                if (adapter == null) return;
                int count = adapter.ItemCount;
                for (int i = 0; i < count; i++)
                {
                    var holder = adapter.CreateViewHolder(this, adapter.GetItemViewType(i));
                    adapter.BindViewHolder(holder, i);
                    holders.Add(holder);
                    if (holder.ItemView.Parent is ViewGroup p) p.RemoveView(holder.ItemView);
                    AddView(holder.ItemView);
                    var offsets = new Rect();
                    // In this stub the decoration offsets go into a throwaway Rect and are never
                    // applied, unlike RecyclerView, which insets each child by them.
                    foreach (var d in decorations) d.GetItemOffsets(offsets, holder.ItemView, this, new State { ItemCount = count });
                }
            });
        }

        internal void RebindItem(int position)
        {
            AndroidHost.RunOnMain(() =>
            {
                var holder = holders.FirstOrDefault(h => h.Position == position);
                if (holder == null || adapter == null || position >= adapter.ItemCount || adapter.GetItemViewType(position) != holder.ItemViewType) { Rebuild(); return; }
                adapter.BindViewHolder(holder, position);
            });
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException("itemView may not be null");
            }
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public View ItemView { get; }
            internal int Position = NoPosition;
            internal Adapter Owner;
            public int ItemViewType { get; internal set; }
            public long ItemId { get; internal set; } = -1;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            readonly List<RecyclerView> attached = new List<RecyclerView>();
            readonly List<AdapterDataObserver> observers = new List<AdapterDataObserver>();

            protected Adapter() { }
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual void OnBindViewHolder(ViewHolder holder, int position, IList<Java.Lang.Object> payloads) => OnBindViewHolder(holder, position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => -1;
            public bool HasStableIds { get; set; }

            public ViewHolder CreateViewHolder(ViewGroup parent, int viewType)
            {
                var holder = OnCreateViewHolder(parent, viewType);
                holder.ItemViewType = viewType;
                holder.Owner = this;
                return holder;
            }

            public void BindViewHolder(ViewHolder holder, int position)
            {
                holder.Position = position;
                holder.ItemId = GetItemId(position);
                OnBindViewHolder(holder, position, new List<Java.Lang.Object>());
            }

            internal void Attach(RecyclerView rv) => attached.Add(rv);
            internal void Detach(RecyclerView rv) => attached.Remove(rv);

            public void RegisterAdapterDataObserver(AdapterDataObserver observer) => observers.Add(observer);

            void Changed(Action<AdapterDataObserver> notify, Action<RecyclerView> apply)
            {
                foreach (var rv in attached.ToList()) apply(rv);
                foreach (var o in observers.ToList()) notify(o);
            }

            public void NotifyDataSetChanged() => Changed(o => o.OnChanged(), rv => rv.Rebuild());
            public void NotifyItemChanged(int position) => Changed(o => o.OnItemRangeChanged(position, 1), rv => rv.RebindItem(position));
            /// <summary>
            /// This stub drops the payload and binds the item with an empty payload list, whereas
            /// RecyclerView passes queued payloads to OnBindViewHolder.
            /// </summary>
            public void NotifyItemChanged(int position, Java.Lang.Object payload) => NotifyItemChanged(position);
            public void NotifyItemInserted(int position) => Changed(o => o.OnItemRangeInserted(position, 1), rv => rv.Rebuild());
            public void NotifyItemRemoved(int position) => Changed(o => o.OnItemRangeRemoved(position, 1), rv => rv.Rebuild());
        }

        public abstract class AdapterDataObserver : Java.Lang.Object
        {
            public virtual void OnChanged() { }
            public virtual void OnItemRangeChanged(int positionStart, int itemCount) => OnChanged();
            public virtual void OnItemRangeInserted(int positionStart, int itemCount) => OnChanged();
            public virtual void OnItemRangeRemoved(int positionStart, int itemCount) => OnChanged();
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
            protected LayoutManager() { }
            protected LayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            internal RecyclerView RecyclerView { get; set; }
            public int ChildCount => RecyclerView?.ChildCount ?? 0;
            public View GetChildAt(int index) => RecyclerView?.GetChildAt(index);
            public int ItemCount => RecyclerView?.GetAdapter()?.ItemCount ?? 0;
            public int Width => RecyclerView?.Width ?? 0;
            public int Height => RecyclerView?.Height ?? 0;
        }

        public class State : Java.Lang.Object
        {
            public int ItemCount { get; internal set; }
        }

        public abstract class ItemDecoration : Java.Lang.Object
        {
            protected ItemDecoration() { }
            protected ItemDecoration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) { }
            public virtual void OnDraw(Canvas c, RecyclerView parent, State state) { }
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public LayoutParams(ViewGroup.MarginLayoutParams source) : base(source) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
        /// <summary>
        /// This stub ignores the attributes, so Orientation stays 0 (Horizontal) and ReverseLayout
        /// stays false, whereas the real constructor reads them from the layout XML and defaults to
        /// vertical.
        /// </summary>
        public LinearLayoutManager(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) { }
        protected LinearLayoutManager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }
        int first;
    }

    public class LinearSnapHelper : SnapHelper { }

    public abstract class SnapHelper : Java.Lang.Object
    {
        /// <summary>
        /// Does nothing in this stub, so no snapping ever happens, whereas the real helper hooks
        /// fling and scroll handling to settle on a snap target.
        /// </summary>
        public void AttachToRecyclerView(RecyclerView recyclerView) { }
    }
}

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal ViewPager Pager;

        protected PagerAdapter() { }
        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new Java.Lang.IllegalStateException("Required method instantiateItem was not overridden");
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) { }
        public void NotifyDataSetChanged() => Pager?.Populate();
    }

    /// <summary>Shows the current page only; CurrentItem changes raise the page-selected callbacks.</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current;
        Java.Lang.Object currentObject;
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null && currentObject != null) adapter.DestroyItem(this, current, currentObject);
                currentObject = null;
                adapter = value;
                if (adapter != null) adapter.Pager = this;
                current = 0;
                Populate();
            }
        }

        public int CurrentItem
        {
            get => current;
            set => SetCurrentItem(value, true);
        }

        /// <summary>
        /// In this stub smoothScroll is ignored and only OnPageSelected reaches listeners, whereas
        /// the real ViewPager animates the change and also reports scroll progress and scroll
        /// state.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count == 0) return;
            item = Math.Max(0, Math.Min(adapter.Count - 1, item));
            if (item == current && currentObject != null) return;
            current = item;
            Populate();
            foreach (var l in listeners.ToList()) l.OnPageSelected(item);
        }

        internal void Populate()
        {
            AndroidHost.RunOnMain(() =>
            {
                if (currentObject != null && adapter != null) adapter.DestroyItem(this, current, currentObject);
                currentObject = null;
                RemoveAllViews();
                if (adapter == null || adapter.Count == 0) return;
                if (current >= adapter.Count) current = adapter.Count - 1;
                currentObject = adapter.InstantiateItem(this, current);
            });
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);

        public interface IOnPageChangeListener : IJavaObject, IDisposable
        {
            void OnPageScrollStateChanged(int state);
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
        }
    }
}

namespace AndroidX.ViewPager2.Widget
{
    using AndroidX.RecyclerView.Widget;

    /// <summary>Shows its current page: the adapter's view holder for that position (for a FragmentStateAdapter,
    /// the page's fragment in a frame).</summary>
    public sealed class ViewPager2 : ViewGroup
    {

        RecyclerView.Adapter adapter;
        int current;
        readonly List<OnPageChangeCallback> callbacks = new List<OnPageChangeCallback>();
        readonly RecyclerView inner;
        readonly SingleItemAdapter window;

        public ViewPager2(Context context) : this(context, null) { }
        public ViewPager2(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            inner = new RecyclerView(context) { Id = View.GenerateViewId() };
            window = new SingleItemAdapter(this);
            AddView(inner);
        }

        public RecyclerView.Adapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                current = 0;
                adapter?.RegisterAdapterDataObserver(new Observer(this));
                inner.SetAdapter(window);
                if (adapter != null && adapter.ItemCount > 0) Dispatch(0);
            }
        }

        public int CurrentItem
        {
            get => current;
            set => SetCurrentItem(value, true);
        }

        /// <summary>
        /// In this stub the value is only stored and has no effect on layout, whereas in ViewPager2
        /// it sets the orientation of the inner layout manager.
        /// </summary>
        public int Orientation { get; set; }

        /// <summary>
        /// In this stub smoothScroll is ignored and callbacks get only OnPageSelected, whereas the
        /// real ViewPager2 scrolls to the page and also raises OnPageScrolled and
        /// OnPageScrollStateChanged.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.ItemCount == 0) return;
            item = Math.Max(0, Math.Min(adapter.ItemCount - 1, item));
            if (item == current) return;
            current = item;
            window.NotifyDataSetChanged();
            Dispatch(item);
        }

        void Dispatch(int item)
        {
            foreach (var c in callbacks.ToList()) c.OnPageSelected(item);
        }

        public void RegisterOnPageChangeCallback(OnPageChangeCallback callback) => callbacks.Add(callback);

        sealed class Observer : RecyclerView.AdapterDataObserver
        {
            readonly ViewPager2 pager;
            public Observer(ViewPager2 pager) { this.pager = pager; }
            public override void OnChanged()
            {
                if (pager.adapter != null && pager.current >= pager.adapter.ItemCount) pager.current = Math.Max(0, pager.adapter.ItemCount - 1);
                pager.window.NotifyDataSetChanged();
            }
        }

        /// <summary>The inner list shows one item: the pager's current one.</summary>
        sealed class SingleItemAdapter : RecyclerView.Adapter
        {
            readonly ViewPager2 pager;
            public SingleItemAdapter(ViewPager2 pager) { this.pager = pager; }
            public override int ItemCount => pager.adapter != null && pager.adapter.ItemCount > 0 ? 1 : 0;
            public override int GetItemViewType(int position) => pager.adapter.GetItemViewType(pager.current);
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) => pager.adapter.CreateViewHolder(parent, viewType);
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position) => pager.adapter.BindViewHolder(holder, pager.current);
        }

        public abstract class OnPageChangeCallback : Java.Lang.Object
        {
            public virtual void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
            public virtual void OnPageSelected(int position) { }
            public virtual void OnPageScrollStateChanged(int state) { }
        }
    }
}

namespace AndroidX.ViewPager2.Adapter
{
    using AndroidX.RecyclerView.Widget;

    /// <summary>Pages made of fragments: each bound page holds CreateFragment(position) in a frame, added to the
    /// host's fragment manager.</summary>
    public abstract class FragmentStateAdapter : RecyclerView.Adapter
    {
        readonly FragmentManager manager;
        readonly Dictionary<long, Fragment.App.Fragment> fragments = new Dictionary<long, Fragment.App.Fragment>();

        protected FragmentStateAdapter(FragmentActivity fragmentActivity) { manager = fragmentActivity.SupportFragmentManager; }
        protected FragmentStateAdapter(Fragment.App.Fragment fragment) { manager = fragment.ChildFragmentManager; }
        /// <summary>
        /// This stub ignores the lifecycle argument, whereas the real adapter observes it to decide
        /// when fragment transactions may run.
        /// </summary>
        protected FragmentStateAdapter(FragmentManager fragmentManager, AndroidX.Lifecycle.Lifecycle lifecycle) { manager = fragmentManager; }
        protected FragmentStateAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Fragment.App.Fragment CreateFragment(int position);

        public override long GetItemId(int position) => position;

        public virtual bool ContainsItem(long itemId) => itemId >= 0 && itemId < ItemCount;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var frame = new Android.Widget.FrameLayout(parent.Context) { Id = View.GenerateViewId() };
            return new FragmentViewHolder(frame);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var frame = (ViewGroup)holder.ItemView;
            foreach (var old in manager.Fragments.Where(f => f.ContainerId == frame.Id).ToList()) manager.BeginTransaction().Remove(old).CommitNowAllowingStateLoss();
            long id = GetItemId(position);
            if (!fragments.TryGetValue(id, out var fragment)) fragments[id] = fragment = CreateFragment(position);
            // the frame must be in the view tree for the fragment's view to find it
            AndroidHost.Post(() =>
            {
                if (fragment.IsAdded) return;
                manager.BeginTransaction().Add(frame.Id, fragment, "f" + id).CommitNowAllowingStateLoss();
            });
        }

        public sealed class FragmentViewHolder : RecyclerView.ViewHolder
        {
            public FragmentViewHolder(View itemView) : base(itemView) { }
        }
    }
}
