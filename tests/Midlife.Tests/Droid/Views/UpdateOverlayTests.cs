using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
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
            var published = Path.Combine(Path.GetTempPath(), "midlife-remote-config-" + Guid.NewGuid() + ".json");
            File.WriteAllText(published, "{ \"latest_version\": \"99.0\", \"minimum_os_version\": \"5.0\" }");
            Environment.SetEnvironmentVariable("MIDLIFE_REMOTE_CONFIG", published);
            try
            {
                var host = ViewTestHost.Start();
                var store = new RecordingUriComponent();
                var container = host.Resolve<IAppContainer>();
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
                var overlay = Assert.IsType<UpdateOverlayView>(RunUntil(() => home.SupportFragmentManager.Fragments.OfType<UpdateOverlayView>().FirstOrDefault()));
                Assert.Equal(AppUpdateStrings.Header, overlay.View.FindViewById<TextView>(AndroidHost.IdValue("LabelUpdateOverlayHeader")).Text);
                overlay.View.FindViewById<Button>(AndroidHost.IdValue("ButtonUpdateOverlayPositive")).PerformClick();

                Assert.Equal("market://details?id=uk.co.bellalin.midlife", RunUntil(() => store.Opened)?.OriginalString);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MIDLIFE_REMOTE_CONFIG", null);
            }
        }

        /// <summary>Runs the UI thread's queue until the condition gives a value (or 20 seconds pass).</summary>
        private static T RunUntil<T>(Func<T> condition) where T : class
        {
            var clock = Stopwatch.StartNew();
            while (clock.Elapsed < TimeSpan.FromSeconds(20))
            {
                AndroidHost.MainContext.Drain();
                var value = condition();
                if (value != null) return value;
                Thread.Sleep(20);
            }

            return null;
        }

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
