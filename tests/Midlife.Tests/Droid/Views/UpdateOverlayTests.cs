/*
 * Opens home against a published remote config whose latest version is 99.0, and checks that an
 * update overlay appears and that its positive button opens the store listing. The config file
 * reaches the app through an environment variable set before the host starts and cleared in
 * finally, so later tests in the collection run without it. A recording URI component replaces the
 * registered one, so the test reads the opened URI instead of launching anything. RunUntil waits
 * on the overlay and on the click's effect, since neither is present right after the call that
 * leads to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Hosting;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Analytics;
using Bellalin.Mobile.Components.Droid.Analytics;
using Bellalin.Mobile.Components.UriInvocation;
using Bellalin.Mobile.ViewModels.Mvx.Overlay;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.Views.Droid.Mvx.Overlay;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels;
using Midlife.Droid.Views;
using Midlife.Tests.App;
using Xunit;

namespace Midlife.Tests.Droid.Views
{
    [Collection(AppCollection.Name)]
    public class UpdateOverlayTests
    {
        [Fact]
        public void HomeOffersTheNewerPublishedVersionAndUpdateOpensTheAppsStoreListing()
        {
            // A GUID in the file name gives each run its own file, so runs never read each other's
            // config.
            var published = Path.Combine(Path.GetTempPath(), "midlife-remote-config-" + Guid.NewGuid() + ".json");
            File.WriteAllText(published, "{ \"latest_version\": \"99.0\", \"minimum_os_version\": \"5.0\" }");
            // Set before ViewTestHost.Start and before home is opened, so every later step of this
            // test sees the file.
            Environment.SetEnvironmentVariable("MIDLIFE_REMOTE_CONFIG", published);
            try
            {
                var host = ViewTestHost.Start();
                var store = new RecordingUriComponent();
                var container = host.Resolve<IAppContainer>();
                // Anything that resolves IUriComponent from the container after this gets the
                // recorder.
                container.ReplaceRegisteredInstance<IUriComponent>(store);
                // as the Droid analytics module registers it (home asks for the feedback behaviour)
                container.RegisterType<IUserFeedbackComponent, DroidUserFeedbackComponent>();
                host.Resolve<INavigationMap>().SetMap(new Dictionary<Type, Type>
                {
                    [typeof(HomeViewModel)] = typeof(HomeView),
                    [typeof(UpdateOverlayViewModel)] = typeof(UpdateOverlayView)
                });

                host.Resolve<ISimpleNavigator>().NavigateTo<HomeViewModel>();
                var home = Assert.IsType<HomeView>(AndroidHost.CurrentActivity);
                // RunUntil keeps the host running until the function returns non-null, because the
                // overlay is not yet among the fragments right after navigation.
                var overlay = Assert.IsType<UpdateOverlayView>(DroidTestHost.RunUntil(() => home.SupportFragmentManager.Fragments.OfType<UpdateOverlayView>().FirstOrDefault()));
                Assert.Equal(AppUpdateStrings.Header, overlay.View.FindViewById<TextView>(AndroidHost.IdValue("LabelUpdateOverlayHeader")).Text);
                // Clicking the positive button is expected to pass the store URI to one of the
                // recorder's invoke methods.
                overlay.View.FindViewById<Button>(AndroidHost.IdValue("ButtonUpdateOverlayPositive")).PerformClick();

                // Opened stays null until the click's handling reaches the recorder; if RunUntil
                // gives back null, the ?. turns that into a failed Equal rather than a
                // NullReferenceException.
                Assert.Equal("market://details?id=uk.co.bellalin.midlife", DroidTestHost.RunUntil(() => store.Opened)?.OriginalString);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MIDLIFE_REMOTE_CONFIG", null);
            }
        }

        /// <summary>
        /// Keeps the last URI given to either external invoke method, reports every scheme as
        /// invocable, and returns null for internal invocation.
        /// </summary>
        private sealed class RecordingUriComponent : IUriComponent
        {
            public Uri Opened { get; private set; }

            public bool CanUriSchemeBeInvoked(string scheme) => true;

            public void InvokeUriExternally(Uri uri) => Opened = uri;

            public void InvokeAppUriExternally(Uri uri) => Opened = uri;

            public IInternalUriInvocation InvokeUriInternally(Uri uri) => null;
        }
    }
}
