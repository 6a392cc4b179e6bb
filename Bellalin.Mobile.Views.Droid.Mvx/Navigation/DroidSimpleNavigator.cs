/*
 * Moves between screens by mapping a view model type to an activity type and starting it with an
 * intent. The intent's string extras carry the caller's parameters, a NavigationType of Push or
 * Root, and the view model's full name. Each public method runs its work through
 * ExecuteNavigationAction, directly or by delegating, which runs it on the main thread and logs,
 * tracks and normally rethrows failures. Name-based overloads resolve the view model type in the
 * assembly that called them. Overlays are shown as fragments over the top activity instead of
 * through intents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Diagnostics;
using Bellalin.Mobile.Application.Support.Droid;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Models.Events;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Mvx.Overlay;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.Views.Droid.Mvx.Overlay;

namespace Bellalin.Mobile.Views.Droid.Mvx.Navigation
{
    public class DroidSimpleNavigator : ISimpleNavigator
    {
        /// <summary>
        /// Tag given to every overlay fragment shown by NavigateToOverlay.
        /// </summary>
        private const string PopupOverlayTag = nameof(PopupOverlayTag);
        private readonly INavigationMap _navigationMap;
        private readonly ILazyConstructor _lazyConstructor;
        private readonly IDiagnosticsTracker _diagnosticsTracker;
        private readonly IMainThreadComponent _mainThreadComponent;
        private readonly ErrorConfiguration _errorConfiguration;

        public DroidSimpleNavigator(
            INavigationMap navigationMap,
            ILazyConstructor lazyConstructor,
            IDiagnosticsTracker diagnosticsTracker,
            IMainThreadComponent mainThreadComponent)
        {
            _navigationMap = navigationMap;
            _lazyConstructor = lazyConstructor;
            _diagnosticsTracker = diagnosticsTracker;
            _mainThreadComponent = mainThreadComponent;
            // The error configuration is optional; when it is null, navigation errors are always
            // rethrown.
            AppContainerProxy.Instance.TryGetInstance(out _errorConfiguration);
        }

		public void NavigateTo<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel
        {
            ExecuteNavigationAction(() =>
            {
                Context currentActivity = ActivityFinder.CurrentTopActivity();
                // The top activity gets first refusal: if it is an IDroidView that reports
                // handling this navigation itself, no activity is started.
                if (currentActivity is IDroidView droidView && 
                    droidView.DidHandleNavigationInternally<TViewModel>(parameters))
                {
                    Logger.Log($"Navigation to {typeof(TViewModel)} handled internally by {droidView.GetType().Name}");
                    return;
                }

                var intent = CreateIntentForViewWithViewModel(
                    typeof(TViewModel),
                    AddNavigationTypeToParameters(parameters, ViewNavigationType.Push));
                // Starting an activity from a non-activity context requires the new-task flag, so
                // the application-context fallback sets it.
                if (currentActivity == null)
                {
                    currentActivity = Android.App.Application.Context;
                    intent.SetFlags(ActivityFlags.NewTask);
                }

                currentActivity.StartActivity(intent);
            });
        }

        public void NavigateTo(
            string viewModelName, 
            IDictionary<string, string> parameters = null)
        {
            // Captured before the deferred action, because inside it the calling assembly would be
            // whichever code invokes that action rather than the caller whose view models should
            // be searched.
            var callingAssembly = Assembly.GetCallingAssembly();

            ExecuteNavigationAction(() =>
            {
                // Unlike the generic overload, this one does not offer the top activity a chance
                // to handle the navigation internally.
                var viewModelType = GetViewModelType(callingAssembly, viewModelName);
                var intent = CreateIntentForViewWithViewModel(
                    viewModelType,
                    AddNavigationTypeToParameters(parameters, ViewNavigationType.Push));

                Context currentActivity = ActivityFinder.CurrentTopActivity();
                if (currentActivity == null)
                {
                    currentActivity = Android.App.Application.Context;
                    intent.SetFlags(ActivityFlags.NewTask);
                }

                currentActivity.StartActivity(intent);
            });
        }

        public void NavigateToModal<TViewModel>(
            IDictionary<string, string> parameters = null, 
            bool animated = true) where TViewModel : BaseViewModel
        {
            // Modal navigation is an ordinary push here and goes straight to NavigateTo.
            NavigateTo<TViewModel>(parameters);
        }

        public void NavigateToRoot<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel
        {
            ExecuteNavigationAction(() =>
            {
                var intent = CreateIntentForViewWithViewModel(
                    typeof(TViewModel),
                    AddNavigationTypeToParameters(parameters, ViewNavigationType.Root));
                // ClearTask with NewTask finishes every activity in the task so the new one
                // becomes its root; it is started from the application context, so no current
                // activity is needed.
                intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);
                
                Android.App.Application.Context.StartActivity(intent);
            });
        }

        public void NavigateToRoot(
            string viewModelName, 
            IDictionary<string, string> parameters = null)
        {
            var callingAssembly = Assembly.GetCallingAssembly();

            ExecuteNavigationAction(() =>
            {
                var viewModelType = GetViewModelType(callingAssembly, viewModelName);
                var intent = CreateIntentForViewWithViewModel(
                    viewModelType,
                    AddNavigationTypeToParameters(parameters, ViewNavigationType.Root));
                // Same flags and root navigation type as the generic overload, with the type
                // looked up by name.
                intent.SetFlags(ActivityFlags.ClearTask | ActivityFlags.NewTask);

                Android.App.Application.Context.StartActivity(intent);
            });
        }

        public void NavigateToAndPop<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel
        {
            ExecuteNavigationAction(() =>
            {
                var intent = CreateIntentForViewWithViewModel(
                    typeof(TViewModel),
                    AddNavigationTypeToParameters(parameters, ViewNavigationType.Push));

                var currentActivity = ActivityFinder.CurrentTopActivity();
                Context context = currentActivity;
                if (currentActivity == null)
                {
                    context = Android.App.Application.Context;
                    intent.SetFlags(ActivityFlags.NewTask);
                }

                // The new activity is started first and the previous top activity is then
                // finished, replacing it; with no top activity nothing is finished.
                context.StartActivity(intent);
                currentActivity?.Finish();
            });
        }

        public void NavigateToAndPop(
            string viewModelName, 
            IDictionary<string, string> parameters = null)
        {
            var callingAssembly = Assembly.GetCallingAssembly();

            ExecuteNavigationAction(() =>
            {
                var viewModelType = GetViewModelType(callingAssembly, viewModelName);
                var intent = CreateIntentForViewWithViewModel(
                    viewModelType,
                    AddNavigationTypeToParameters(parameters, ViewNavigationType.Push));

                var currentActivity = ActivityFinder.CurrentTopActivity();
                Context context = currentActivity;
                if (currentActivity == null)
                {
                    context = Android.App.Application.Context;
                    intent.SetFlags(ActivityFlags.NewTask);
                }

                context.StartActivity(intent);
                // Same start-then-finish sequence as the generic overload.
                currentActivity?.Finish();
            });
        }

        public void NavigateBackToOrNew<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel
        {
            ExecuteNavigationAction(() =>
            {
                var intent = CreateIntentForViewWithViewModel(
                    typeof(TViewModel),
                    AddNavigationTypeToParameters(parameters, ViewNavigationType.Push));

                var currentActivity = ActivityFinder.CurrentTopActivity();
                Context context = currentActivity;
                if (currentActivity == null)
                {
                    context = Android.App.Application.Context;
                    // ClearTop with SingleTop reuses an existing instance of the target activity:
                    // activities above it are finished and it receives the intent instead of being
                    // recreated. When there is none, a new activity is pushed. The
                    // application-context case adds NewTask as elsewhere.
                    intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop | ActivityFlags.NewTask);
                }
                else
                {
                    intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                }

                context.StartActivity(intent);
            });
        }

        public void NavigateToOverlay<TOverlayViewModel>(IDictionary<string, string> parameters = null)
            where TOverlayViewModel : BaseOverlayViewModel
        {
            ExecuteNavigationAction(() =>
            {
                var viewType = _navigationMap.GetViewForViewModel(typeof(TOverlayViewModel));
                var currentActivity = ActivityFinder.CurrentTopActivity();

                // Nothing is shown and no error is raised when the mapped view is not a
                // BaseOverlayView for this view model or the top activity is not a
                // FragmentActivity.
                if (Activator.CreateInstance(viewType) is BaseOverlayView<TOverlayViewModel> baseOverlayView &&
                    currentActivity is FragmentActivity fragmentActivity)
                {
                    // The overlay's view model is built here and given the parameters and this
                    // navigator before the view shows, since overlays do not go through an intent.
                    var viewModel = _lazyConstructor.Construct<TOverlayViewModel>();
                    viewModel.NavigationData = parameters;
                    viewModel.SimpleNavigator = this;
                    baseOverlayView.ViewModel = viewModel;
                    baseOverlayView.Show(fragmentActivity.SupportFragmentManager, PopupOverlayTag);
                }
            });
        }

        public void Pop(System.Action completionHandler = null, bool animated = true)
        {
            ExecuteNavigationAction(() =>
            {
                // Finish is only requested, so the completion handler runs right after the
                // request, not after the activity has gone; it still runs when there is no top
                // activity.
                ActivityFinder.CurrentTopActivity()?.Finish();
                completionHandler?.Invoke();
            });
        }

        private void ExecuteNavigationAction(Action action)
        {
            try
            {
                // Only exceptions that RunOnMainThread throws back to this caller are caught here.
                _mainThreadComponent.RunOnMainThread(() => action());
            }
            catch (Exception ex)
            {
                Logger.Log("Error trying to perform navigation", ex);
                _diagnosticsTracker.GetErrorTracker()?.TrackError(ex);
                // Errors are rethrown unless a configuration exists with SuppressNavigationErrors
                // set; either way they are logged first and passed to the error tracker when one
                // is available.
                if (_errorConfiguration == null || !_errorConfiguration.SuppressNavigationErrors)
                {
                    // A bare throw keeps the original stack trace.
                    throw;
                }
            }
        }

        private Intent CreateIntentForViewWithViewModel(
            Type viewModelType,
            IDictionary<string, string> parameters)
        {
            var viewType = _navigationMap.GetViewForViewModel(viewModelType);
            var intent = new Intent(Android.App.Application.Context, viewType);
            // Every parameter becomes a string extra; the ViewModel extra is written after them,
            // so a parameter with the same key is overwritten.
            intent.PutExtras(NavigationParameterConverter.ConvertDictionaryToBundle(parameters));
            intent.PutExtra("ViewModel", viewModelType.FullName);
            return intent;
        }

        private IDictionary<string, string> AddNavigationTypeToParameters(
            IDictionary<string, string> currentParameters,
            ViewNavigationType viewNavigationType)
        {
            // A non-null dictionary from the caller is changed in place. Removing first makes the
            // add replace any existing value instead of throwing on the duplicate key, e.g. a
            // NavigationType of Root becomes Push on a push.
            var parameters = currentParameters ?? new Dictionary<string, string>();
            parameters.Remove("NavigationType");
            parameters.Add("NavigationType", viewNavigationType.ToString());
            return parameters;
        }

		private Type GetViewModelType(Assembly assembly, string viewModelTypeName)
		{
            Type viewModelType = null;
			try
			{
				// A type matches on its simple or full name and must derive from BaseViewModel.
				// SingleOrDefault returns null for no match and throws InvalidOperationException
				// for several, e.g. two namespaces each defining LoginViewModel when looked up by
				// simple name.
				viewModelType = assembly.DefinedTypes
					.SingleOrDefault(typ =>
						(typ.Name == viewModelTypeName || typ.FullName == viewModelTypeName)
						&& typeof(BaseViewModel).IsAssignableFrom(typ))
					?.AsType();
				if (viewModelType == null)
				{
					throw new NavigationException($"Couldn't find {viewModelTypeName} in {assembly.FullName} either it doesn't exist or it does not extend BaseViewModel");
				}
			}
			catch (InvalidOperationException e)
			{
				// The several-matches failure is rewrapped as a NavigationException with the
				// original as its inner exception.
				throw new NavigationException($"Found multiple matching types for {viewModelTypeName} in {assembly.FullName}", e);
			}

			return viewModelType;
		}
    }
}
