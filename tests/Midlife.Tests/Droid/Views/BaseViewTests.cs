using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Hosting;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.Views.Droid.Mvx;
using Midlife.Droid;
using Midlife.Tests.App;
using Xunit;

namespace Midlife.Tests.Droid.Views
{
    /// <summary>
    /// A screen of the app's kind (a BaseView) started on the Android stand-in after the app's own
    /// application class, so MvvmCross runs the app's Setup and the container holds the modules of
    /// Midlife.Core and Midlife.Droid.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class BaseViewTests
    {
        public sealed class GreetingViewModel : BaseViewModel
        {
            private string _greeting;

            public string Greeting
            {
                get => _greeting;
                set => SetProperty(ref _greeting, value);
            }
        }

        [Activity]
        public sealed class GreetingView : BaseView<GreetingViewModel>
        {
            public TextView LabelGreeting { get; private set; }

            protected override void OnCreate(Bundle bundle)
            {
                base.OnCreate(bundle);
                LabelGreeting = new TextView(this);
                SetContentView(LabelGreeting);

                BindingBuilder.Using<TextView, GreetingViewModel>().Bind(LabelGreeting).To(ViewModel, x => x.Greeting).Apply();
            }
        }

        private static GreetingView StartGreetingView(string extraName = null, string extraValue = null)
        {
            DroidTestHost.StartAndroid(new CustomApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer));
            PushAppConfig();
            var intent = new Intent(AndroidHost.Application, typeof(GreetingView));
            if (extraName != null)
            {
                intent.PutExtra(extraName, extraValue);
            }

            AndroidHost.StartActivity(AndroidHost.Application, intent);
            return Assert.IsType<GreetingView>(AndroidHost.CurrentActivity);
        }

        /// <summary>
        /// Puts the app's app-config.json (034_MidlifeCore/Resources, under MIDLIFE_ROOT or above the
        /// output folder) in the external files directory, where the app reads it, as the start
        /// program's --push does.
        /// </summary>
        private static void PushAppConfig()
        {
            var roots = new List<string> { System.Environment.GetEnvironmentVariable("MIDLIFE_ROOT") };
            for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                roots.Add(dir.FullName);
            }

            var source = roots.Where(r => !string.IsNullOrEmpty(r))
                              .Select(r => Path.Combine(r, "034_MidlifeCore", "Resources", "app-config.json"))
                              .First(File.Exists);
            var external = Path.Combine(AndroidHost.DataDirectory, "external", "files");
            Directory.CreateDirectory(external);
            File.Copy(source, Path.Combine(external, "app-config.json"), true);
        }

        [Fact]
        public void AViewModelValueReachesTheViewBoundToItAndFollowsItsChanges()
        {
            var view = StartGreetingView();

            view.ViewModel.Greeting = "Hello";
            var firstText = view.LabelGreeting.Text;
            view.ViewModel.Greeting = "Welcome back";

            Assert.Equal("Hello", firstText);
            Assert.Equal("Welcome back", view.LabelGreeting.Text);
        }

        [Fact]
        public void TheBindingsEndWhenTheViewIsDestroyed()
        {
            var view = StartGreetingView();
            view.ViewModel.Greeting = "Hello";

            view.Finish();
            view.ViewModel.Greeting = "Gone";

            Assert.Equal("Hello", view.LabelGreeting.Text);
        }

        [Fact]
        public void TheExtrasOfTheStartingIntentBecomeTheViewModelsNavigationData()
        {
            var view = StartGreetingView("QuizId", "quiz-1");

            Assert.Equal("quiz-1", view.ViewModel.NavigationData["QuizId"]);
        }
    }
}
