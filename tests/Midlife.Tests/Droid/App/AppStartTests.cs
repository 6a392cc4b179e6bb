/*
 * Starts the whole Android app in-process the way a new launch does and checks which screen it
 * lands on. StartTheApp tears down the engine, container and host state left by earlier tests,
 * points the host at a new data folder and loads the app's assemblies. It then starts the
 * application class, writes the config file that the app reads, and launches the activity marked
 * MainLauncher. The tests then pump the UI queue with RunUntil until the expected activity is on
 * top.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Hosting;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Testing.Bdd.Droid.Backdoor;
using Bellalin.Mobile.Testing.Bdd.Shortcuts;
using Midlife.Bdd.Support.Shortcuts;
using Midlife.Core.StringResources;
using Midlife.Droid;
using Midlife.Droid.Views;
using Midlife.Droid.Views.Onboarding;
using Midlife.Tests.App;
using Midlife.Tests.Services;
using Newtonsoft.Json;
using Xunit;

namespace Midlife.Tests.Droid.App
{
    /// <summary>
    /// Shares the app collection with the other whole-app tests, which xUnit runs one after another
    /// because they share the static engine and host.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class AppStartTests
    {
        [Fact]
        public void ANewUserStartingTheAppLandsOnTheOnboardingCarouselsFirstPage()
        {
            StartTheApp();
            // A new data folder means no user state, so the first screen is the onboarding
            // carousel; RunUntil throws a timeout naming the top activity if it never appears.
            var carousel = DroidTestHost.RunUntil(() => AndroidHost.CurrentActivity as OnboardingCarouselView);

            Assert.Equal(OnboardingStrings.CarouselItemOneTitle, TextOf(carousel, "carousel_item_text"));
            Assert.Equal(OnboardingStrings.CarouselItemOneDescription, TextOf(carousel, "carousel_item_subtext"));
            Assert.Equal(ViewStates.Visible, carousel.FindViewById(AndroidHost.IdValue("button_onboarding_skip")).Visibility);
        }

        [Fact]
        public void TheSoftRestartBackdoorStartsTheRunningAppAgainOnHomeWithTheQuizResultCard()
        {
            var content = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, AppTestHost.ContentDocument));
            // The server answers every request with status 200 and the content document, whatever
            // the request asks for.
            using var contentServer = new TestServer(request => (200, content));
            StartTheApp(contentServer.BaseUrl);
            DroidTestHost.RunUntil(() => AndroidHost.CurrentActivity as OnboardingCarouselView);
            var quizCompleted = new BddShortcutInvocation { AppName = "Midlife", Name = ShortcutNames.QuizCompleted };
            // A null result from the backdoor means the quiz-completed shortcut ran without an
            // error text; the app has to be started first for the shortcut to run against it.
            Assert.Null(ShortcutBackdoor.TakeShortcut(JsonConvert.SerializeObject(quizCompleted)));

            // The restart comes after the shortcut, so the app starts again with the quiz already
            // completed and is expected on home with the result card rather than on the carousel.
            Assert.Null(SoftRestartBackdoor.RestartApp());

            var home = DroidTestHost.RunUntil(() => AndroidHost.CurrentActivity as HomeView);
            // The card's button can appear after the home activity does, so it is polled for
            // separately.
            DroidTestHost.RunUntil(() => home.FindViewById(AndroidHost.IdValue("button_quiz_result_card_view_result")));
        }

        /// <param name="serverUrl">the content server's address, in place of the one app-config.json names</param>
        private static void StartTheApp(string serverUrl = "http://127.0.0.1:5080")
        {
            // as the start program does in a new process: the app's assemblies, a data folder with
            // nothing in it yet, the [Application] class, then the activity marked MainLauncher
            AppEngine.Destroy();
            // Destroying the engine, container and host first clears any app that an earlier test
            // in the collection started.
            AppContainerProxy.Destroy();
            AndroidHost.Reset();
            AndroidHost.DataDirectory = Path.Combine(Path.GetTempPath(), "midlife-start-" + Guid.NewGuid());
            AndroidHost.AddAppAssembly(typeof(CustomApplication).Assembly);
            AndroidHost.AddAppAssembly(typeof(Midlife.Core.App).Assembly);
            // Binding the main context to the test's thread makes that thread the UI thread, so
            // RunUntil can drain its queue.
            AndroidHost.MainContext.BindToCurrentThread();
            // Single throws unless exactly one type in the app's assembly has an Activity
            // attribute with MainLauncher set.
            var launcher = typeof(CustomApplication).Assembly.GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

            var application = AndroidHost.StartApplication(typeof(CustomApplication));
            // the app reads its settings from its external files folder, where the device has them
            File.WriteAllText(Path.Combine(application.GetExternalFilesDir(null).AbsolutePath, "app-config.json"),
                File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "app-config.json")).Replace("http://127.0.0.1:5080", serverUrl));
            // The config file is written after the application starts, because its external files
            // folder comes from the application, and before the launcher activity starts.
            AndroidHost.StartActivity(application, new Intent(application, launcher));
        }

        /// <summary>
        /// Gives null when the id is not on the activity, so the assertion fails on a mismatch
        /// instead of throwing.
        /// </summary>
        private static string TextOf(Android.App.Activity activity, string idName) =>
            activity.FindViewById<TextView>(AndroidHost.IdValue(idName))?.Text;
    }
}
