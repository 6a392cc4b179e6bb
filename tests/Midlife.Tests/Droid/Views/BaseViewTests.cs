using Android.App;
using Android.Content;
using Android.Hosting;
using Android.OS;
using Android.Widget;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.Views.Droid.Mvx;
using Midlife.Tests.App;
using Xunit;

namespace Midlife.Tests.Droid.Views
{
    /// <summary>
    /// A screen of the app's kind (a BaseView) started on the Android stand-in over the app (ViewTestHost).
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

        private static GreetingView StartGreetingView()
        {
            ViewTestHost.Start();
            AndroidHost.StartActivity(AndroidHost.Application, new Intent(AndroidHost.Application, typeof(GreetingView)));
            return Assert.IsType<GreetingView>(AndroidHost.CurrentActivity);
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
    }
}
