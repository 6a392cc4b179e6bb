// Stand-in for Mono.Android's Android.App.Activity and Application. The host (Android.Hosting.AndroidHost)
// creates activities and calls their lifecycle in Android's order (OnCreate, OnStart, OnResume; OnPause,
// OnStop, OnDestroy; OnRestart when one comes back); SetContentView inflates the layout; Finish and back go
// to the host's activity stack; results of StartActivityForResult come back through OnActivityResult.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Hosting;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1 }

    public class Application : ContextWrapper
    {
        public Application() { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The running app's Application (Xamarin's Application.Context).</summary>
        public static Context Context => AndroidHost.Application;

        public virtual void OnCreate() { }
    }

    public class Activity : ContextThemeWrapper
    {
        enum State { Initialized, Created, Started, Resumed, Paused, Stopped, Destroyed }

        State state;
        Window window;
        Activity caller;
        int requestCode = -1;
        Result resultCode = Result.Canceled;
        Intent resultData;
        MenuImpl optionsMenu;
        internal ActivityAttribute attribute;

        public Activity() { }
        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public bool IsDestroyed => state == State.Destroyed;
        public bool IsTaskRoot => AndroidHost.Activities.Count > 0 && AndroidHost.Activities[0] == this;
        public Application Application => AndroidHost.Application;
        public string Title { get; set; }
        public Java.Lang.ICharSequence TitleFormatted { get => Title == null ? null : new Java.Lang.String(Title); set => Title = value?.ToString(); }
        public void SetTitle(int titleId) => Title = GetString(titleId);
        public Window Window => window ??= new Window(this);
        public IWindowManager WindowManager { get; } = new WindowManagerImpl();
        public View CurrentFocus => Window.CurrentFocus;
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public ComponentName ComponentName => new ComponentName(this, GetType());

        /// <summary>The options menu as last created (the host's screen lists it).</summary>
        public IMenu OptionsMenu => optionsMenu;

        internal bool NoHistory => attribute?.NoHistory == true || (Intent != null && (Intent.Flags & ActivityFlags.NoHistory) != 0);
        internal bool IsCreatedState => state >= State.Created;
        internal bool IsStartedState => state == State.Started || state == State.Resumed || state == State.Paused;
        internal bool IsResumedState => state == State.Resumed;

        // ---- lifecycle, as Android calls it ----

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        public virtual void OnUserInteraction() { }
        /// <summary>
        /// This stub ignores the value returned by OnCreateOptionsMenu and keeps the menu either
        /// way. In Android, returning false means the menu is not shown.
        /// </summary>
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        /// <summary>
        /// When the window does not handle the event, Android falls back to the activity's
        /// OnTouchEvent. This stub returns false instead.
        /// </summary>
        public virtual bool DispatchTouchEvent(MotionEvent ev)
        {
            if (ev.Action == MotionEventActions.Down) OnUserInteraction();
            return Window.DecorView?.DispatchTouchEvent(ev) == true;
        }

        internal void AttachHost(Application application, Intent intent, Activity from, int requestCode, ActivityAttribute attr)
        {
            AttachBaseContext(application?.BaseContext ?? application);
            Intent = intent;
            caller = from;
            this.requestCode = requestCode;
            attribute = attr;
            Title = attr?.Label;
        }

        internal void PerformCreate(Bundle savedInstanceState)
        {
            state = State.Created;
            OnCreate(savedInstanceState);
            CreateOptionsMenu();
        }

        internal void PerformStart()
        {
            state = State.Started;
            OnStart();
        }

        internal void PerformRestart() => OnRestart();

        internal void PerformResume(bool afterNewIntent)
        {
            if (state == State.Resumed) return;
            state = State.Resumed;
            OnResume();
            Window.DecorView?.DispatchAttached(true);
            ResumeFragments();
        }

        internal void PerformPause()
        {
            if (state != State.Resumed) return;
            state = State.Paused;
            PauseFragments();
            OnPause();
        }

        internal void PerformStop()
        {
            if (state == State.Resumed) PerformPause();
            if (state != State.Paused && state != State.Started) return;
            state = State.Stopped;
            StopFragments();
            OnStop();
        }

        internal void PerformDestroy()
        {
            state = State.Destroyed;
            DestroyFragments();
            OnDestroy();
            Window.DecorView?.DispatchAttached(false);
        }

        internal void PerformNewIntent(Intent intent)
        {
            PerformPause();
            Intent = intent;
            OnNewIntent(intent);
        }

        internal void PerformBackPressed()
        {
            OnUserInteraction();
            OnBackPressed();
        }

        internal void MarkFinishing() => IsFinishing = true;

        internal void DeliverResultToCaller()
        {
            if (caller == null || requestCode < 0 || caller.IsDestroyed) return;
            var c = caller; var code = requestCode; var result = resultCode; var data = resultData;
            AndroidHost.Post(() => c.DispatchActivityResult(code, result, data));
        }

        internal void DispatchActivityResult(int code, Result result, Intent data)
        {
            if (!DispatchFragmentResult(code, result, data)) OnActivityResult(code, result, data);
        }

        /// <summary>Fragment activities route results to their fragments (AndroidX).</summary>
        internal virtual bool DispatchFragmentResult(int code, Result result, Intent data) => false;
        internal virtual void ResumeFragments() { }
        internal virtual void PauseFragments() { }
        internal virtual void StopFragments() { }
        internal virtual void DestroyFragments() { }

        void CreateOptionsMenu()
        {
            var menu = new MenuImpl();
            OnCreateOptionsMenu(menu);
            optionsMenu = menu;
        }

        public virtual void InvalidateOptionsMenu() => AndroidHost.Post(() => { if (!IsDestroyed) CreateOptionsMenu(); });

        /// <summary>Selects an options-menu item, as tapping it on the toolbar does.</summary>
        public bool PerformOptionsItemSelected(IMenuItem item)
        {
            if (item is MenuItemImpl impl && impl.ClickListener != null && impl.ClickListener.OnMenuItemClick(item)) return true;
            return OnOptionsItemSelected(item);
        }

        // ---- content ----

        public virtual void SetContentView(int layoutResID)
        {
            var content = NewContentRoot();
            LayoutInflater.Inflate(layoutResID, content, true);
            SetDecor(content);
        }

        public virtual void SetContentView(View view)
        {
            var content = NewContentRoot();
            content.AddView(view);
            SetDecor(content);
        }

        public virtual void SetContentView(View view, ViewGroup.LayoutParams @params)
        {
            var content = NewContentRoot();
            content.AddView(view, @params);
            SetDecor(content);
        }

        ViewGroup NewContentRoot() => new Android.Widget.FrameLayout(this) { Id = Android.Resource.Id.Content };

        void SetDecor(ViewGroup content)
        {
            Window.DecorView?.DispatchAttached(false);
            Window.DecorView = content;
            if (state == State.Resumed) content.DispatchAttached(true);
        }

        public View FindViewById(int id) => Window.DecorView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Window.DecorView?.FindViewById<T>(id);

        // ---- navigation ----

        public virtual void Finish()
        {
            if (IsFinishing && state != State.Initialized && !System.Linq.Enumerable.Contains(AndroidHost.Activities, this)) return;
            IsFinishing = true;
            AndroidHost.Finish(this);
        }

        public void SetResult([GeneratedEnum] Result resultCode) { this.resultCode = resultCode; resultData = null; }
        public void SetResult([GeneratedEnum] Result resultCode, Intent data) { this.resultCode = resultCode; resultData = data; }

        public override void StartActivity(Intent intent) => AndroidHost.StartActivity(this, intent);
        public virtual void StartActivityForResult(Intent intent, int requestCode) => AndroidHost.StartActivity(this, intent, requestCode);
        public void StartActivityForResult(Type activityType, int requestCode) => StartActivityForResult(new Intent(this, activityType), requestCode);

        public override Java.Lang.Object GetSystemService(string name) =>
            name == WindowService ? (Java.Lang.Object)WindowManager : base.GetSystemService(name);

        public override string ToString() => GetType().FullName;
    }
}

namespace Android.Views
{
    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }
        /// <summary>
        /// The theme id is ignored here. Android's ContextThemeWrapper applies that theme to the
        /// wrapped context.
        /// </summary>
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { }
        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
