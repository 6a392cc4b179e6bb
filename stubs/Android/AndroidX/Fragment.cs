// Stand-in for AndroidX.Activity, AndroidX.Fragment.App and AndroidX.AppCompat.App: ComponentActivity
// (activity-result launchers), FragmentActivity with a FragmentManager whose transactions attach fragments
// and call their lifecycle in Android's order (OnCreate, OnCreateView, OnViewCreated,
// OnStart, OnResume; OnPause, OnStop, OnDestroyView, OnDestroy), DialogFragment,
// the fragment pager adapters, AppCompatActivity (support action bar) and the AppCompat AlertDialog.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Hosting;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using AndroidX.Lifecycle;

namespace AndroidX.Activity
{
    public class ComponentActivity : Android.App.Activity, ILifecycleOwner, Result.IActivityResultCaller
    {
        readonly List<(ActivityResultContract contract, IActivityResultCallback callback, int code)> launchers = new List<(ActivityResultContract, IActivityResultCallback, int)>();
        readonly LifecycleRegistry lifecycle;

        public ComponentActivity() { lifecycle = new LifecycleRegistry(this); }
        protected ComponentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { lifecycle = new LifecycleRegistry(this); }

        public Lifecycle.Lifecycle Lifecycle => lifecycle;
        public OnBackPressedDispatcher OnBackPressedDispatcher { get; } = new OnBackPressedDispatcher();

        protected override void OnCreate(Bundle savedInstanceState) { base.OnCreate(savedInstanceState); lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Created); }
        protected override void OnStart() { base.OnStart(); lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Started); }
        protected override void OnResume() { base.OnResume(); lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Resumed); }
        protected override void OnPause() { lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Started); base.OnPause(); }
        protected override void OnStop() { lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Created); base.OnStop(); }
        protected override void OnDestroy() { lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Destroyed); base.OnDestroy(); }

        public override void OnBackPressed()
        {
            if (OnBackPressedDispatcher.Dispatch()) return;
            base.OnBackPressed();
        }

        public ActivityResultRegistry ActivityResultRegistry => new ActivityResultRegistry(this);

        public ActivityResultLauncher RegisterForActivityResult(ActivityResultContract contract, IActivityResultCallback callback)
        {
            // Request codes count up from 0x10000 in registration order, and registering works at
            // any lifecycle state, unlike AndroidX, which picks random codes and throws for a
            // LifecycleOwner that is already started.
            int code = 0x10000 + launchers.Count;
            launchers.Add((contract, callback, code));
            return new ActivityResultLauncher(this, contract, callback, code);
        }

        internal override bool DispatchFragmentResult(int code, Android.App.Result result, Intent data)
        {
            var l = launchers.FirstOrDefault(x => x.code == code);
            if (l.contract == null) return false;
            l.callback.OnActivityResult(l.contract.ParseResult((int)result, data));
            return true;
        }
    }

    public class OnBackPressedDispatcher : Java.Lang.Object
    {
        readonly List<OnBackPressedCallback> callbacks = new List<OnBackPressedCallback>();
        internal bool Dispatch()
        {
            var c = callbacks.LastOrDefault(x => x.Enabled);
            if (c == null) return false;
            c.HandleOnBackPressed();
            return true;
        }
        /// <summary>
        /// With no enabled callback this finishes the host's current activity, where AndroidX runs
        /// the fallback given to the dispatcher, normally the activity's own back handling.
        /// </summary>
        public void OnBackPressed() { if (!Dispatch()) AndroidHost.CurrentActivity?.Finish(); }
    }

    public abstract class OnBackPressedCallback : Java.Lang.Object
    {
        protected OnBackPressedCallback(bool enabled) { Enabled = enabled; }
        public bool Enabled { get; set; }
        public abstract void HandleOnBackPressed();
        /// <summary>
        /// Only disables the callback; AndroidX also takes it out of the dispatcher.
        /// </summary>
        public void Remove() => Enabled = false;
    }
}

namespace AndroidX.Activity.Result
{
    public interface IActivityResultCallback : IJavaObject, IDisposable
    {
        void OnActivityResult(Java.Lang.Object result);
    }

    public interface IActivityResultCaller : IJavaObject, IDisposable { }

    public class ActivityResult : Java.Lang.Object
    {
        public ActivityResult(int resultCode, Intent data) { ResultCode = resultCode; Data = data; }
        public int ResultCode { get; }
        public Intent Data { get; }
    }

    /// <summary>The activity's launchers by key, registered at any point of its lifecycle.</summary>
    public class ActivityResultRegistry : Java.Lang.Object
    {
        readonly ComponentActivity activity;
        internal ActivityResultRegistry(ComponentActivity activity) { this.activity = activity; }

        /// <summary>
        /// The key is ignored and each call adds another launcher, where AndroidX keeps a single
        /// registration per key.
        /// </summary>
        public ActivityResultLauncher Register(string key, Contract.ActivityResultContract contract, IActivityResultCallback callback) =>
            activity.RegisterForActivityResult(contract, callback);
    }

    public class ActivityResultLauncher : Java.Lang.Object
    {
        readonly Android.App.Activity activity;
        readonly Contract.ActivityResultContract contract;
        readonly IActivityResultCallback callback;
        readonly int code;

        internal ActivityResultLauncher(Android.App.Activity activity, Contract.ActivityResultContract contract, IActivityResultCallback callback, int code)
        { this.activity = activity; this.contract = contract; this.callback = callback; this.code = code; }

        public void Launch(Java.Lang.Object input)
        {
            var immediate = contract.GetSynchronousResult(activity, input);
            if (immediate != null) { AndroidHost.Post(() => callback.OnActivityResult(immediate)); return; }
            var intent = contract.CreateIntent(activity, input);
            if (intent == null) return;
            activity.StartActivityForResult(intent, code);
        }

        public void Launch(string[] input) => Launch(new StringArray(input));

        /// <summary>A string[] input (permissions) as the Java object a contract takes.</summary>
        internal sealed class StringArray : Java.Lang.Object
        {
            public StringArray(string[] value) { Value = value; }
            public string[] Value { get; }
        }
    }
}

namespace AndroidX.Activity.Result.Contract
{
    public abstract class ActivityResultContract : Java.Lang.Object
    {
        public abstract Intent CreateIntent(Context context, Java.Lang.Object input);
        public abstract Java.Lang.Object ParseResult(int resultCode, Intent intent);
        public virtual Java.Lang.Object GetSynchronousResult(Context context, Java.Lang.Object input) => null;
    }

    public static class ActivityResultContracts
    {
        public class StartActivityForResult : ActivityResultContract
        {
            public override Intent CreateIntent(Context context, Java.Lang.Object input) => (Intent)input;
            public override Java.Lang.Object ParseResult(int resultCode, Intent intent) => new ActivityResult(resultCode, intent);
        }

        /// <summary>Permission requests: this host grants every permission asked for.</summary>
        public class RequestPermission : ActivityResultContract
        {
            public override Intent CreateIntent(Context context, Java.Lang.Object input) => null;
            public override Java.Lang.Object ParseResult(int resultCode, Intent intent) => new Java.Lang.Boolean(true);
            public override Java.Lang.Object GetSynchronousResult(Context context, Java.Lang.Object input) => new Java.Lang.Boolean(true);
        }

        /// <summary>Each permission asked for comes back granted, in a map of permission to Boolean.</summary>
        public class RequestMultiplePermissions : ActivityResultContract
        {
            public override Intent CreateIntent(Context context, Java.Lang.Object input) => null;
            /// <summary>
            /// Gives an empty map whatever the intent holds, where AndroidX reads the grants from
            /// the intent; here results come from GetSynchronousResult, as CreateIntent returns
            /// null.
            /// </summary>
            public override Java.Lang.Object ParseResult(int resultCode, Intent intent) => new AndroidX.Collection.ArrayMap();
            public override Java.Lang.Object GetSynchronousResult(Context context, Java.Lang.Object input)
            {
                var map = new AndroidX.Collection.ArrayMap();
                foreach (var p in (input as ActivityResultLauncher.StringArray)?.Value ?? new string[0]) map.Put(new Java.Lang.String(p), new Java.Lang.Boolean(true));
                return map;
            }
        }
    }
}

namespace AndroidX.Lifecycle
{
    public interface ILifecycleOwner : IJavaObject, IDisposable
    {
        Lifecycle Lifecycle { get; }
    }

    public interface ILifecycleObserver : IJavaObject, IDisposable { }

    public abstract class Lifecycle : Java.Lang.Object
    {
        public sealed class State : Java.Lang.Object
        {
            readonly int order;
            State(int order, string name) { this.order = order; Name = name; }
            public string Name { get; }
            public static State Destroyed { get; } = new State(0, "DESTROYED");
            public static State Initialized { get; } = new State(1, "INITIALIZED");
            public static State Created { get; } = new State(2, "CREATED");
            public static State Started { get; } = new State(3, "STARTED");
            public static State Resumed { get; } = new State(4, "RESUMED");
            public override string ToString() => Name;
        }
    }

    public class LifecycleRegistry : Lifecycle
    {
        readonly List<ILifecycleObserver> observers = new List<ILifecycleObserver>();
        State state = State.Initialized;
        public LifecycleRegistry(ILifecycleOwner owner) { }
        /// <summary>
        /// Only stores the state, where the AndroidX LifecycleRegistry also dispatches lifecycle
        /// events to its observers.
        /// </summary>
        internal void Set(State s) => state = s;
    }
}

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : AndroidX.Activity.ComponentActivity
    {
        FragmentManager fragments;

        public FragmentActivity() { }
        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => fragments ??= new FragmentManager(this, null);

        internal override void ResumeFragments() => fragments?.MoveAll(FragmentManager.Resumed);
        internal override void PauseFragments() => fragments?.MoveAll(FragmentManager.Started);
        internal override void StopFragments() => fragments?.MoveAll(FragmentManager.Created);
        internal override void DestroyFragments() => fragments?.MoveAll(FragmentManager.None);

        protected override void OnStart()
        {
            base.OnStart();
            fragments?.MoveAll(FragmentManager.Started);
        }

        public override void OnBackPressed()
        {
            if (fragments != null && fragments.PopBackStackImmediate()) return;
            base.OnBackPressed();
        }

        internal override bool DispatchFragmentResult(int code, Android.App.Result result, Intent data)
        {
            if (base.DispatchFragmentResult(code, result, data)) return true;
            if (fragments == null) return false;
            // Every added fragment gets each result the activity's launchers did not claim, with
            // the code unchanged, where AndroidX delivers a result only to the fragment that asked
            // for it.
            foreach (var f in fragments.Fragments) f.OnActivityResult(code, result, data);
            return false;
        }
    }

    /// <summary>A fragment manager: transactions add, replace and remove fragments in container views and
    /// bring each fragment's state up to its host's.</summary>
    public class FragmentManager : Java.Lang.Object
    {
        internal const int None = 0, Attached = 1, Created = 2, ViewCreated = 3, Started = 4, Resumed = 5;

        readonly FragmentActivity activity;
        readonly Fragment parent;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<(List<Action> undo, string name)> backStack = new List<(List<Action>, string)>();
        readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();

        internal FragmentManager(FragmentActivity activity, Fragment parent) { this.activity = activity; this.parent = parent; }

        /// <summary>Raised as each fragment is attached to this manager (the FragmentOnAttachListener).</summary>
        public event EventHandler<FragmentOnAttachEventArgs> FragmentOnAttach;

        internal FragmentActivity Activity => activity;

        public IList<Fragment> Fragments => added.ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public bool ExecutePendingTransactions()
        {
            bool any = pending.Count > 0;
            while (pending.Count > 0)
            {
                var t = pending[0];
                pending.RemoveAt(0);
                t.Run();
            }
            return any;
        }

        internal void Enqueue(FragmentTransaction t)
        {
            pending.Add(t);
            AndroidHost.Post(() => ExecutePendingTransactions());
        }

        public bool PopBackStackImmediate()
        {
            ExecutePendingTransactions();
            if (backStack.Count == 0) return false;
            var entry = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            for (int i = entry.undo.Count - 1; i >= 0; i--) entry.undo[i]();
            return true;
        }

        internal void PushBackStack(List<Action> undo, string name) => backStack.Add((undo, name));

        int HostState
        {
            get
            {
                if (parent != null) return parent.state;
                if (activity.IsDestroyed) return None;
                if (activity.IsResumedState) return Resumed;
                if (activity.IsStartedState) return Started;
                return activity.IsCreatedState ? ViewCreated : Attached;
            }
        }

        internal ViewGroup FindContainer(int containerId)
        {
            if (containerId == 0) return null;
            if (parent != null) return parent.View?.FindViewById(containerId) as ViewGroup;
            return activity.FindViewById(containerId) as ViewGroup;
        }

        internal void AddFragment(Fragment f, int containerId, string tag)
        {
            f.manager = this;
            f.ContainerId = containerId;
            if (containerId != 0) f.Id = containerId;
            if (tag != null) f.Tag = tag;
            added.Add(f);
            Move(f, HostState);
        }

        internal void RemoveFragment(Fragment f)
        {
            if (!added.Remove(f)) return;
            Move(f, None);
        }

        internal void MoveAll(int target)
        {
            foreach (var f in added.ToList()) Move(f, Math.Min(target, f.Hidden && target > Started ? target : target));
            if (target == None) added.Clear();
        }

        /// <summary>Brings a fragment up or down to a state, calling its lifecycle methods in Android's order.</summary>
        internal void Move(Fragment f, int target)
        {
            while (f.state < target)
            {
                switch (f.state)
                {
                    case None:
                        f.PerformAttach(activity);
                        f.state = Attached;
                        FragmentOnAttach?.Invoke(this, new FragmentOnAttachEventArgs(this, f));
                        break;
                    case Attached:
                        f.PerformCreate();
                        f.state = Created;
                        break;
                    case Created:
                        // A missing container leaves the view unattached here; AndroidX throws
                        // IllegalArgumentException when a non-zero container id matches no view.
                        f.PerformCreateView(FindContainer(f.ContainerId));
                        f.state = ViewCreated;
                        break;
                    case ViewCreated:
                        f.PerformStart();
                        f.state = Started;
                        break;
                    case Started:
                        f.PerformResume();
                        f.state = Resumed;
                        break;
                }
            }
            while (f.state > target)
            {
                switch (f.state)
                {
                    case Resumed:
                        f.PerformPause();
                        f.state = Started;
                        break;
                    case Started:
                        f.PerformStop();
                        f.state = ViewCreated;
                        break;
                    case ViewCreated:
                        f.PerformDestroyView();
                        f.state = Created;
                        break;
                    case Created:
                        f.PerformDestroy();
                        f.state = Attached;
                        break;
                    case Attached:
                        f.PerformDetach();
                        f.state = None;
                        break;
                }
            }
        }
    }

    public class FragmentOnAttachEventArgs : EventArgs
    {
        public FragmentOnAttachEventArgs(FragmentManager p0, Fragment p1) { P0 = p0; P1 = p1; }

        public FragmentManager P0 { get; }
        public Fragment P1 { get; }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action<List<Action>>> ops = new List<Action<List<Action>>>();
        bool addToBackStack;
        string backStackName;
        bool committed;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(undo => { manager.AddFragment(fragment, containerViewId, tag); undo.Add(() => manager.RemoveFragment(fragment)); });
            return this;
        }

        public FragmentTransaction Add(Fragment fragment, string tag) => Add(0, fragment, tag);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(undo =>
            {
                foreach (var old in manager.Fragments.Where(f => f.ContainerId == containerViewId))
                {
                    manager.RemoveFragment(old);
                    undo.Add(() => manager.AddFragment(old, containerViewId, old.Tag));
                }
                manager.AddFragment(fragment, containerViewId, tag);
                undo.Add(() => manager.RemoveFragment(fragment));
            });
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            ops.Add(undo =>
            {
                var container = fragment.ContainerId;
                manager.RemoveFragment(fragment);
                undo.Add(() => manager.AddFragment(fragment, container, fragment.Tag));
            });
            return this;
        }

        public FragmentTransaction Show(Fragment fragment) { ops.Add(undo => { fragment.SetHidden(false); undo.Add(() => fragment.SetHidden(true)); }); return this; }
        public FragmentTransaction Hide(Fragment fragment) { ops.Add(undo => { fragment.SetHidden(true); undo.Add(() => fragment.SetHidden(false)); }); return this; }
        /// <summary>
        /// Adds the fragment anew to its last container, where AndroidX Attach only re-attaches a
        /// fragment that was detached before.
        /// </summary>
        public FragmentTransaction Attach(Fragment fragment) => Add(fragment.ContainerId, fragment, fragment.Tag);

        public FragmentTransaction AddToBackStack(string name) { addToBackStack = true; backStackName = name; return this; }

        /// <summary>
        /// Always returns 0, where AndroidX returns the back stack entry id after AddToBackStack
        /// and a negative number otherwise.
        /// </summary>
        public int Commit() { Schedule(); return 0; }
        public int CommitAllowingStateLoss() { Schedule(); return 0; }
        /// <summary>
        /// AddToBackStack is allowed here; AndroidX throws IllegalStateException when CommitNow
        /// follows AddToBackStack.
        /// </summary>
        public void CommitNow() { Check(); Run(); }
        public void CommitNowAllowingStateLoss() => CommitNow();

        void Check()
        {
            if (committed) throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
        }

        void Schedule()
        {
            Check();
            manager.Enqueue(this);
        }

        internal void Run()
        {
            var undo = new List<Action>();
            foreach (var op in ops) op(undo);
            if (addToBackStack) manager.PushBackStack(undo, backStackName);
        }
    }

    public class Fragment : Java.Lang.Object, ILifecycleOwner
    {
        internal int state;
        internal FragmentManager manager;
        FragmentManager childManager;
        FragmentActivity activity;
        readonly LifecycleRegistry lifecycle;

        public Fragment() { lifecycle = new LifecycleRegistry(this); }
        public Fragment(int contentLayoutId) : this() { ContentLayoutId = contentLayoutId; }
        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { lifecycle = new LifecycleRegistry(this); }

        internal int ContentLayoutId { get; }
        public int Id { get; internal set; }
        internal int ContainerId { get; set; }
        public string Tag { get; internal set; }
        public Bundle Arguments { get; set; }
        public FragmentActivity Activity => activity;
        public Context Context => activity;
        public Android.Content.Res.Resources Resources => RequireContext().Resources;
        public View View { get; internal set; }
        public Fragment ParentFragment { get; private set; }
        public FragmentManager FragmentManager => manager;
        public FragmentManager ChildFragmentManager => childManager ??= new FragmentManager(activity, this) ;
        public bool IsAdded => state >= FragmentManager.Attached && manager != null;
        public bool IsVisible => IsAdded && !Hidden && View != null;
        public bool Hidden { get; private set; }
        public Lifecycle.Lifecycle Lifecycle => lifecycle;
        public LayoutInflater LayoutInflater => new LayoutInflater(activity);

        public Context RequireContext() => activity ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to a context.");
        public FragmentActivity RequireActivity() => activity ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to an activity.");
        public string GetString(int resId) => RequireContext().GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => RequireContext().GetString(resId, formatArgs);
        public void StartActivity(Intent intent) => RequireContext().StartActivity(intent);
        public void StartActivityForResult(Intent intent, int requestCode) => RequireActivity().StartActivityForResult(intent, requestCode);

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) =>
            ContentLayoutId != 0 ? inflater.Inflate(ContentLayoutId, container, false) : null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data) { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        internal void SetHidden(bool hidden)
        {
            if (Hidden == hidden) return;
            Hidden = hidden;
            if (View != null) View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }

        internal void PerformAttach(FragmentActivity host)
        {
            activity = host;
            // ParentFragment stays null even in a child manager, where AndroidX returns the
            // fragment that owns that manager.
            ParentFragment = null;
        }

        internal void PerformCreate()
        {
            // Saved state is never passed here: OnCreate and the later view callbacks always get
            // null.
            OnCreate(null);
            lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Created);
        }

        internal virtual void PerformCreateView(ViewGroup container)
        {
            View = OnCreateView(new LayoutInflater(activity), container, null);
            if (View != null)
            {
                if (container != null && View.Parent == null) container.AddView(View);
                OnViewCreated(View, null);
            }
        }

        internal void PerformStart()
        {
            OnStart();
            lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Started);
            childManager?.MoveAll(FragmentManager.Started);
        }

        internal void PerformResume()
        {
            OnResume();
            lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Resumed);
            childManager?.MoveAll(FragmentManager.Resumed);
        }

        internal void PerformPause()
        {
            childManager?.MoveAll(FragmentManager.Started);
            lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Started);
            OnPause();
        }

        internal void PerformStop()
        {
            childManager?.MoveAll(FragmentManager.ViewCreated);
            lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Created);
            OnStop();
        }

        internal virtual void PerformDestroyView()
        {
            childManager?.MoveAll(FragmentManager.Created);
            OnDestroyView();
            if (View?.Parent is ViewGroup parentView) parentView.RemoveView(View);
            View = null;
        }

        internal void PerformDestroy()
        {
            childManager?.MoveAll(FragmentManager.None);
            lifecycle.Set(AndroidX.Lifecycle.Lifecycle.State.Destroyed);
            OnDestroy();
        }

        internal void PerformDetach()
        {
            activity = null;
            manager = null;
        }

        public override string ToString() => GetType().Name + "{" + Tag + "}";
    }

    public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
    {
        public DialogFragment() { }
        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Dialog Dialog { get; private set; }
        public virtual bool Cancelable { get; set; } = true;
        public int Theme { get; private set; }

        /// <summary>
        /// The style argument is ignored; AndroidX DialogFragment also uses it, for example to drop
        /// the title or the frame.
        /// </summary>
        public void SetStyle(int style, int theme) => Theme = theme;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(RequireContext(), Theme);

        public virtual void Show(FragmentManager manager, string tag)
        {
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public virtual void Dismiss()
        {
            if (FragmentManager == null) return;
            Dialog?.Dismiss();
            FragmentManager.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }

        public void DismissAllowingStateLoss() => Dismiss();

        internal override void PerformCreateView(ViewGroup container)
        {
            Dialog = OnCreateDialog(null);
            var view = OnCreateView(new LayoutInflater(Activity), null, null);
            View = view;
            if (view != null)
            {
                Dialog.SetContentView(view);
                OnViewCreated(view, null);
            }
            Dialog.SetCancelable(Cancelable);
            Dialog.SetOnCancelListener(this);
            Dialog.SetOnDismissListener(this);
            Dialog.Show();
        }

        internal override void PerformDestroyView()
        {
            base.PerformDestroyView();
            var d = Dialog;
            Dialog = null;
            d?.Dismiss();
        }

        public virtual void OnCancel(IDialogInterface dialog) { }

        public virtual void OnDismiss(IDialogInterface dialog)
        {
            if (Dialog != null && FragmentManager != null) FragmentManager.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }
    }

    public class FragmentContainerView : Android.Widget.FrameLayout
    {
        public FragmentContainerView(Context context) : base(context) { }
        public FragmentContainerView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    /// <summary>The old ViewPager adapter made of fragments: GetItem(position) makes each page.</summary>
    public abstract class FragmentStatePagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        readonly FragmentManager manager;

        protected FragmentStatePagerAdapter(FragmentManager fm) { manager = fm; }
        /// <summary>
        /// The behavior flag is ignored, so every page reaches the host's state; AndroidX can keep
        /// pages other than the current one at STARTED.
        /// </summary>
        protected FragmentStatePagerAdapter(FragmentManager fm, int behavior) { manager = fm; }
        protected FragmentStatePagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            // Each page is added and removed at once in its own transaction, and fragment state is
            // neither saved nor restored, unlike FragmentStatePagerAdapter, which batches changes
            // until FinishUpdate and restores saved state.
            manager.BeginTransaction().Add(container.Id, fragment).CommitNowAllowingStateLoss();
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            if (@object is Fragment f) manager.BeginTransaction().Remove(f).CommitNowAllowingStateLoss();
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
        protected AppCompatActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ToolbarActionBar(toolbar);
            if (toolbar != null)
            {
                toolbar.Title = Title;
                toolbar.NavigationClick += (s, e) => OnSupportNavigateUp();
            }
            InvalidateOptionsMenu();
        }

        public virtual bool OnSupportNavigateUp()
        {
            // Raises a Home item selection and reports the navigation handled, while
            // AppCompatActivity navigates to the parent activity's intent and returns false when
            // there is none.
            OnOptionsItemSelected(new MenuItemImpl(0, Android.Resource.Id.Home, 0, null));
            return true;
        }

        public AppCompatDelegate Delegate { get; } = new AppCompatDelegate();
    }

    public class AppCompatDelegate : Java.Lang.Object
    {
    }

    public abstract class ActionBar : Java.Lang.Object
    {
        public abstract string Title { get; set; }
        public abstract string Subtitle { get; set; }
        public abstract bool IsShowing { get; }
        public abstract void SetDisplayHomeAsUpEnabled(bool showHomeAsUp);
        public abstract void SetDisplayShowHomeEnabled(bool showHome);
        public abstract void SetDisplayShowTitleEnabled(bool showTitle);
        public abstract void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d);
        public abstract float Elevation { get; set; }
        public abstract void Show();
        public abstract void Hide();
    }

    /// <summary>The support action bar over a toolbar: title and up arrow go to the toolbar.</summary>
    internal sealed class ToolbarActionBar : ActionBar
    {
        readonly AndroidX.AppCompat.Widget.Toolbar toolbar;
        bool showTitle = true;
        string title;
        public ToolbarActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) { this.toolbar = toolbar; title = toolbar.Title; }
        public override string Title { get => title; set { title = value; toolbar.Title = showTitle ? value : null; } }
        public override string Subtitle { get => toolbar.Subtitle; set => toolbar.Subtitle = value; }
        public override bool IsShowing => toolbar.Visibility == ViewStates.Visible;
        public override void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => toolbar.ShowsUp = showHomeAsUp;
        public override void SetDisplayShowHomeEnabled(bool showHome) { }
        public override void SetDisplayShowTitleEnabled(bool showTitleValue) { showTitle = showTitleValue; toolbar.Title = showTitleValue ? title : null; }
        public override void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) => toolbar.Background = d;
        public override float Elevation { get => toolbar.Elevation; set => toolbar.Elevation = value; }
        public override void Show() => toolbar.Visibility = ViewStates.Visible;
        public override void Hide() => toolbar.Visibility = ViewStates.Gone;
    }

    public class AlertDialog : Android.App.AlertDialog
    {
        protected internal AlertDialog(Context context) : base(context) { }
        protected internal AlertDialog(Context context, int themeResId) : base(context, themeResId) { }

        public new class Builder : Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(context) { }
            public Builder(Context context, int themeResId) : base(context, themeResId) { }

            internal override Android.App.AlertDialog NewDialog(Context context, int theme) => new AlertDialog(context, theme);
            public new AlertDialog Create() => (AlertDialog)base.Create();
            public new AlertDialog Show() => (AlertDialog)base.Show();
            public new Builder SetTitle(string value) { base.SetTitle(value); return this; }
            public new Builder SetTitle(int value) { base.SetTitle(value); return this; }
            public new Builder SetView(View value) { base.SetView(value); return this; }
            public new Builder SetView(int value) { base.SetView(value); return this; }
            public new Builder SetCancelable(bool value) { base.SetCancelable(value); return this; }
            public new Builder SetMessage(string value) { base.SetMessage(value); return this; }
            public new Builder SetPositiveButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler) { base.SetPositiveButton(text, handler); return this; }
            public new Builder SetNegativeButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler) { base.SetNegativeButton(text, handler); return this; }
            public new Builder SetNeutralButton(string text, EventHandler<Android.Content.DialogClickEventArgs> handler) { base.SetNeutralButton(text, handler); return this; }
        }
    }

    public class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context) { }
        public AppCompatDialog(Context context, int theme) : base(context, theme) { }
    }
}
