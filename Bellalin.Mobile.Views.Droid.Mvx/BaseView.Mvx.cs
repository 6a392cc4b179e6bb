/*
 * Base MvvmCross activity and fragment types that map Android lifecycle callbacks onto view-model
 * hooks. For the activity, `OnStart` maps to `ViewIsAppearing`, `OnResume` to toolbar setup and
 * `ViewIsVisible`, and `OnPause` to `ViewIsDisappearing` and `ViewIsNoLongerVisible`. `OnDestroy`
 * maps to disposal and `ViewWillBeCleanedUp`. The activity also hides the keyboard on outside
 * touches, copies intent extras into the view model's `NavigationData`, and adds developer-mode
 * menu entries. Fragments create a binder whose bindings live in `LifeTimeDisposables` and are
 * cleared when the view is destroyed. The headless variants build a controls model and hand it to
 * the subclass's `AssignControls` after the layout is in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Developer;
using Bellalin.Mobile.Application.Support.Droid.Events;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Droid.Style;
using Bellalin.Mobile.Presentation.Droid.Toolbar;
using Bellalin.Mobile.ViewModels;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Mvx.Dynamic;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using IBinder = Bellalin.Mobile.ViewModels.Binding.IBinder;
using Result = Android.App.Result;
using Toolbar = Bellalin.Mobile.Presentation.Droid.Toolbar.Toolbar;
using View = Android.Views.View;

namespace Bellalin.Mobile.Views.Droid.Mvx
{
    public abstract partial class BaseView<TViewModel> : MvxActivity<TViewModel>, IDroidView, IToolbar
        where TViewModel : BaseViewModel
    {
        private const string ViewModelPropertyName = "ViewModel";
        private const string MvvmCrossTypeIndicator = "MvvmCross";

        /// <summary>
        /// Disposed in `OnDestroy`; once disposed, a `CompositeDisposable` disposes anything added
        /// later at once instead of holding it.
        /// </summary>
        protected CompositeDisposable LifeTimeDisposables { get; private set; } = new CompositeDisposable();

        /// <summary>
        /// The tracker and publisher are used through null-conditional calls, so tracking and
        /// result events are skipped while they are null.
        /// </summary>
        private IAnalyticsTracker _analyticsTracker;
        private IEventBusPublisher _eventBusPublisher;
        
        public virtual string ToolbarTitle => null;
        
        protected IBinder Binder { get; private set; }
        
        protected IBindingBuilder BindingBuilder { get; private set; }

        /// <summary>
        /// The base never handles navigation itself; returning false leaves it to the caller.
        /// </summary>
        public virtual Boolean DidHandleNavigationInternally<TNavigateTo>(IDictionary<String, String> parameters = null)
            where TNavigateTo : BaseViewModel
        {
            return false;
        }
        
        public virtual ToolbarStyle ToolbarStyle { get; }
        
        public virtual Toolbar Toolbar => null;

        public virtual void SetToolbarTitle(String title)
        {
            Toolbar?.SetToolbarTitle(title);
        }

        public override void OnUserInteraction()
        {
            base.OnUserInteraction();

            // Interaction is reported to the activity's view model first, then to the topmost
            // fragment.
            ViewModel.ViewHasReceivedInteraction();

            var fragments = SupportFragmentManager.Fragments;
            if (fragments.Count <= 0)
            {
                return;
            }

            ((fragments[fragments.Count - 1] as MvxFragment)?.ViewModel as IViewLifecycleMonitor)?.ViewHasReceivedInteraction();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            bool backHandled = false;
            // `Android.Resource.Id.Home` is the toolbar's up button. It is treated as a back press
            // and reported as handled, so the base implementation never sees it.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                backHandled = true;
                OnBackPressed();
            }

            return backHandled || base.OnOptionsItemSelected(item);
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // Only the touch-down of a gesture clears focus and hides the keyboard, and this
            // happens before dispatch. A tap on another `EditText` can therefore still take focus
            // through the normal dispatch that follows.
            if (ev.Action == MotionEventActions.Down && CurrentFocus is EditText focusedView)
            {
                focusedView.ClearFocus();
                HideSoftKeyboard(focusedView.WindowToken);
            }

            return base.DispatchTouchEvent(ev);
        }

        protected override void OnStart()
        {
            base.OnStart();
            ViewModel.ViewIsAppearing();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            ProcessNavigationData(intent);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Toolbar style and title are reapplied on every resume, not just on creation.
            SetupToolbar();
            _analyticsTracker?.StartTrackingViewLifecycle();
            ViewModel.ViewIsVisible();
        }

        protected override void OnPause()
        {
            base.OnPause();

            _analyticsTracker?.StopTrackingViewLifecycle();
            
            ViewModel.ViewIsDisappearing();
            ViewModel.ViewIsNoLongerVisible();
        }
        
        protected override void OnDestroy()
        {
            base.OnDestroy();
            
            // Dispose rather than Clear, because this activity instance is not reused after
            // destruction.
            LifeTimeDisposables.Dispose();
            ViewModel.ViewWillBeCleanedUp();
        }

        protected override void OnActivityResult(Int32 requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Activity results reach subscribers through the event bus as an
            // `ActivityResultEvent`; request code, result and data are passed unchanged.
            _eventBusPublisher?.PublishEvent(new ActivityResultEvent(requestCode, resultCode, data));
        }

        /// <summary>
        /// Builds a string map from the intent extras and hands it to the view model. Each value is
        /// read with `GetString`, which yields null for extras that are not strings. With no
        /// extras, an empty dictionary is still assigned and `NavigationDataChanged` still fires.
        /// Keys come from a key set, so `Add` cannot meet a duplicate.
        /// </summary>
        private void ProcessNavigationData(Intent intent = null)
        {
            var parsedParameters = new Dictionary<string, string>();
            // The passed intent wins; if it has no extras, the activity's `Intent` is used.
            // `base.OnNewIntent` does not replace `Intent`, so a new intent without extras falls
            // back to the extras of the intent that started the activity.
            var parameters = intent?.Extras ?? Intent.Extras;
            if (parameters != null)
            {
                foreach (string key in parameters.KeySet())
                {
                    parsedParameters.Add(key, parameters.GetString(key));
                }
            }

            ViewModel.NavigationData = parsedParameters;
            ViewModel.NavigationDataChanged();
        }

        protected void AddDeveloperModeOptions(IDictionary<String, String> options)
        {
            // Only acts in developer mode. Choosing an option navigates to
            // `LazyOperationElementBasedViewModel` with the option's title and operation name
            // encoded as a dictionary; other menu items are routed through
            // `OnOptionsItemSelected`, so Home still acts as back.
            DeveloperMode.IfActive(() => Toolbar?.AddDeveloperModeOptions(
                options,
                (title, operationName) => ViewModel.SimpleNavigator.NavigateTo<LazyOperationElementBasedViewModel>(new LazyOperationNavigationContext
                {
                    Title                = title,
                    ElementOperationName = operationName
                }.EncodeIntoDictionary()),
                item => OnOptionsItemSelected(item)));
        }

        /// <summary>
        /// Returns true only if, by the time `IfActive` returns, developer mode ran the callback
        /// and a toolbar with `toolBarResId` was found in the content view and decorated.
        /// </summary>
        protected Boolean AddDeveloperModeOptionsToToolbar(Int32 toolBarResId, IDictionary<String, String> options)
        {
            var willShowMenu = false;
            DeveloperMode.IfActive(() =>
            {
                var toolBar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(toolBarResId);
                if (toolBar != null)
                {
                    toolBar.AddDeveloperModeOptions(options,
                                                    (title, operationName) => ViewModel.SimpleNavigator.NavigateTo<LazyOperationElementBasedViewModel>(new LazyOperationNavigationContext
                                                    {
                                                        Title                = title,
                                                        ElementOperationName = operationName
                                                    }.EncodeIntoDictionary()),
                                                    item => OnOptionsItemSelected(item));
                    willShowMenu = true;
                }
            });
            return willShowMenu;
        }

        public void SetupToolbar()
        {
            // `Toolbar` is null unless a subclass overrides it; in that case only the title call
            // runs, and `SetToolbarTitle` is also null-safe.
            Toolbar?.SetToolbarStyle(ToolbarStyle);
            SetToolbarTitle(ToolbarTitle);
        }

        private void HandleViewSecurity()
        {
            // `CanGetInstance` is checked first so `GetInstance` is only called when a
            // `SecurityConfiguration` is registered. The secure window flag stops screenshots and
            // blanks the screen in the recent-apps view.
            if (AppContainerProxy.Instance.CanGetInstance<Application.Support.Configuration.Models.SecurityConfiguration>() &&
                AppContainerProxy.Instance.GetInstance<Application.Support.Configuration.Models.SecurityConfiguration>().IsSecure)
            {
                Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            }
        }

        private void HideSoftKeyboard(Android.OS.IBinder binder)
        {
            if (GetSystemService(InputMethodService) is InputMethodManager inputMethodManager)
            {
                inputMethodManager.HideSoftInputFromWindow(binder, 0);
            }
        }
    }

    /// <summary>
    /// Fragment counterpart of `BaseView`. It sets up its own binder per created view and styles
    /// the hosting activity's toolbar on resume.
    /// </summary>
    public abstract class BaseFragment<TViewModel> : MvxFragment<TViewModel>
        where TViewModel : BaseViewModel
    {
        protected CompositeDisposable LifeTimeDisposables { get; } = new CompositeDisposable();
        
        protected virtual ToolbarStyle ToolbarStyle { get; }
        
        protected virtual String Title { get; }
        
        protected IBinder Binder { get; private set; }
        
        protected IBindingBuilder BindingBuilder { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view model is told it is initializing, and has seen interaction, before any
            // binding is created.
            ViewModel.ViewIsInitializing();
            ViewModel.ViewHasReceivedInteraction();

            // A new binder is resolved on each view creation, so a fragment recreated from the
            // back stack gets fresh bindings held in `LifeTimeDisposables`.
            Binder = AppContainerProxy.Instance.GetInstance<IBinder>();
            Binder.SetBindingsHolder(LifeTimeDisposables);
            BindingBuilder = AppContainerProxy.Instance.GetInstance<IBindingBuilder>();
            BindingBuilder.SetBinder(Binder);

            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();

            ViewModel.ViewIsVisible();
            SetupToolbar();
        }

        public override void OnPause()
        {
            base.OnPause();

            ViewModel.ViewIsNoLongerVisible();
        }
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            
            // Clear, not Dispose: the composite disposes current bindings but stays usable for the
            // next `OnCreateView`.
            LifeTimeDisposables.Clear();
            ViewModel.ViewWillBeCleanedUp();
        }
        
        public void SetupToolbar()
        {
            if (Activity is IToolbar toolbarActivity)
            {
                // The fragment's own style wins; a null style falls back to the activity's. The
                // title is passed even when null.
                var toolbarStyle = ToolbarStyle ?? toolbarActivity.ToolbarStyle;
                toolbarActivity.Toolbar?.SetToolbarStyle(toolbarStyle);
                toolbarActivity.SetToolbarTitle(Title);
            }
        }
    }

    /// <summary>
    /// Activity base that builds `TControlsModel` and lets subclasses fill it from the content
    /// view.
    /// </summary>
    public abstract class BaseHeadlessView<TViewModel, TControlsModel> : BaseView<TViewModel>
        where TViewModel : BaseViewModel
    {
        protected abstract Int32 LayoutId { get; }

        protected TControlsModel Controls { get; private set; }

        protected override void OnCreate(Bundle bundle) 
        {
            base.OnCreate(bundle);

            // `Activator.CreateInstance<T>` needs a public parameterless constructor on
            // `TControlsModel`; without one it throws.
            Controls = Activator.CreateInstance<TControlsModel>();
            // `Int32.MinValue` means "no layout". `SetContentView` is skipped and `AssignControls`
            // runs against whatever content is already set.
            if (LayoutId != Int32.MinValue)
            {
                SetContentView(LayoutId);
            }

            AssignControls(Controls);
        }

        protected abstract void AssignControls(TControlsModel controlsModel);
    }

    public abstract class BaseHeadlessFragment<TViewModel, TControlsModel> : BaseFragment<TViewModel>
        where TViewModel : BaseViewModel
    {
        protected abstract Int32 LayoutId { get; }

        protected TControlsModel Controls { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base call runs first so `Binder` and `BindingBuilder` are ready before
            // `AssignControls`; the view it returns is discarded in favour of `rootView`.
            base.OnCreateView(inflater, container, savedInstanceState);

            Controls = Activator.CreateInstance<TControlsModel>();
            // Inflated with a null parent, so the root's layout params are not applied until the
            // fragment container adds the view.
            var rootView = inflater.Inflate(LayoutId, null);
            AssignControls(rootView, Controls);
            return rootView;
        }

        protected abstract void AssignControls(View rootView, TControlsModel controlsModel);
    }
}
