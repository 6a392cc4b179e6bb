/*
 * Starts the app through AppTestHost and registers fixed instances in its container for the popup
 * presenter, email composer, main thread, URI and analytics services. This happens in the
 * constructor, before Start returns, so a test's first Resolve comes after it.
 * RecordingPopupPresenter keeps every alert and counts progress dismissals for tests to read. The
 * other classes report no email and no usable URI scheme, drop analytics, and run main-thread work
 * on the calling thread. Resolve passes straight to the app host.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Analytics;
using Bellalin.Mobile.Components.Email;
using Bellalin.Mobile.Components.Threading;
using Bellalin.Mobile.Components.UriInvocation;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.Presentation.Popup.ViewModels;
using Midlife.Tests.App;

namespace Midlife.Tests.ViewModels
{
    /// <summary>
    /// The app started as in App/AppTestHost, with the services that the Android parts register
    /// given here: a popup presenter that records what it is asked to show, a device that cannot
    /// send email, no analytics service, and a main thread that runs work inline.
    /// </summary>
    internal sealed class ViewModelTestHost
    {
        public AppTestHost App { get; }

        public RecordingPopupPresenter PopupPresenter { get; } = new RecordingPopupPresenter();

        private ViewModelTestHost(AppTestHost app)
        {
            App = app;
            var container = app.Resolve<IAppContainer>();
            // The field initializer has already created PopupPresenter before this body runs, so
            // the instance registered here is the one tests inspect.
            container.RegisterInstance<ISimplePopupPresenter>(PopupPresenter);
            container.RegisterInstance<IEmailComposer>(new NoEmailComposer());
            container.RegisterInstance<IMainThreadComponent>(new InlineMainThread());
            container.RegisterInstance<IUriComponent>(new NoUriComponent());
            container.RegisterInstance<IAnalyticsComponent>(new NoAnalyticsComponent());
        }

        /// <summary>
        /// Each call creates a new recorder and registers it, so alerts and counts start empty for
        /// every test.
        /// </summary>
        public static ViewModelTestHost Start() => new ViewModelTestHost(AppTestHost.Start());

        public T Resolve<T>() where T : class => App.Resolve<T>();

        internal sealed class RecordingPopupPresenter : ISimplePopupPresenter
        {
            /// <summary>
            /// Alerts are kept in the order ShowAlert received them, and nothing removes them, not
            /// even DismissAlert.
            /// </summary>
            public List<AlertViewModel> Alerts { get; } = new List<AlertViewModel>();

            public int ProgressDismissals { get; private set; }

            public void ShowAlert(AlertViewModel viewModel) => Alerts.Add(viewModel);

            public void DismissAlert()
            {
            }

            public void ShowElementBasedAlert(ElementBasedAlertViewModel viewModel)
            {
            }

            public Task DismissElementBasedAlertAsync() => Task.CompletedTask;

            public void ShowProgress(string progressText, string progressHeaderText = null)
            {
            }

            public Task ShowProgressAsync(string progressText, string progressHeaderText = null) => Task.CompletedTask;

            /// <summary>
            /// Counts first, then runs the completion handler synchronously, so a caller waiting on
            /// that handler resumes within this call.
            /// </summary>
            public void DismissProgress(Action completionHandler = null)
            {
                ProgressDismissals++;
                completionHandler?.Invoke();
            }

            public Task DismissProgressAsync()
            {
                // Goes through DismissProgress, so both dismissal forms add to the same count.
                DismissProgress();
                return Task.CompletedTask;
            }
        }

        private sealed class NoEmailComposer : IEmailComposer
        {
            public bool CanSendEmail => false;

            /// <summary>
            /// Composing email despite CanSendEmail being false throws instead of passing
            /// unnoticed.
            /// </summary>
            public void ComposeEmail(Email email) => throw new InvalidOperationException("This device cannot send email.");

            public void ComposeEmailWithAttachment(Email email) => throw new InvalidOperationException("This device cannot send email.");
        }

        private sealed class NoAnalyticsComponent : IAnalyticsComponent
        {
            public void Initialize(AnalyticsConfiguration configuration)
            {
            }

            public void TrackAppState(string appState, IDictionary<string, object> additionalData = null)
            {
            }

            public void TrackAction(string appAction, IDictionary<string, object> additionalData = null)
            {
            }

            public void SetDebuggingEnabled()
            {
            }

            public void CollectLifecycleData()
            {
            }

            public void PauseCollectingLifecycleData()
            {
            }

            /// <summary>
            /// The URL comes back unchanged, as no visitor data is added.
            /// </summary>
            public Task<string> GetUrlWithVisitorInfo(string url) => Task.FromResult(url);
        }

        private sealed class InlineMainThread : IMainThreadComponent
        {
            /// <summary>
            /// The action runs at once on the calling thread, so work posted to the main thread has
            /// finished when this returns.
            /// </summary>
            public void RunOnMainThread(Action action) => action();
        }

        private sealed class NoUriComponent : IUriComponent
        {
            /// <summary>
            /// Every scheme is reported as not invocable.
            /// </summary>
            public bool CanUriSchemeBeInvoked(string scheme) => false;

            public void InvokeUriExternally(Uri uri)
            {
            }

            public void InvokeAppUriExternally(Uri uri)
            {
            }

            public IInternalUriInvocation InvokeUriInternally(Uri uri) => null;
        }
    }
}
