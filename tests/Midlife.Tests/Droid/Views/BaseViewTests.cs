/*
 * Checks the app's base screen in three ways: binding a view model property to a view, ending the
 * bindings when the view is finished, and a quiz results screen that is finished before its
 * results arrive. GreetingView is a small BaseView whose OnCreate makes a TextView and binds it to
 * GreetingViewModel.Greeting. StartGreetingView starts the app host and launches that view as an
 * activity.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Hosting;
using Android.OS;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.Views.Droid.Mvx;
using Midlife.Core.Behaviors.Quiz;
using Midlife.Core.ViewModels.Quiz;
using Midlife.Droid.Views.Quiz;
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
                // SetProperty stores the value and raises the change notification that the binding
                // follows.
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

                // The binding is applied after base.OnCreate and after the label exists, so both
                // of its ends are in place.
                BindingBuilder.Using<TextView, GreetingViewModel>().Bind(LabelGreeting).To(ViewModel, x => x.Greeting).Apply();
            }
        }

        private static GreetingView StartGreetingView()
        {
            ViewTestHost.Start();
            AndroidHost.StartActivity(AndroidHost.Application, new Intent(AndroidHost.Application, typeof(GreetingView)));
            // The started activity is expected on top straight away, without draining the UI
            // queue.
            return Assert.IsType<GreetingView>(AndroidHost.CurrentActivity);
        }

        [Fact]
        public void AViewModelValueReachesTheViewBoundToItAndFollowsItsChanges()
        {
            var view = StartGreetingView();

            view.ViewModel.Greeting = "Hello";
            // The first value is read before the change, so both the initial value and the update
            // are checked.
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
            // A change made after Finish must not reach the label, so the label keeps Hello.
            view.ViewModel.Greeting = "Gone";

            Assert.Equal("Hello", view.LabelGreeting.Text);
        }

        [Fact]
        public async Task QuizResultsClosedWhileCalculatingTakeNoResultsLater()
        {
            var host = ViewTestHost.Start();
            await host.App.StoreContentDocument();
            var progress = host.Resolve<IQuizProgressBehavior>();
            for (var i = 0; i < 4; i++)
            {
                // For i from 0 to 3, i / 2 and i % 2 give the pairs (0,0), (0,1), (1,0) and (1,1),
                // so four distinct responses are stored.
                await progress.StoreQuestionResponse(new QuestionResponse(i / 2, i % 2, "Often"));
            }
            // The result is finalized before navigating, so the results screen has a result to
            // load.
            await host.Resolve<IQuizResultBehavior>().FinalizeResult();
            // The navigation map ties the results view model to its Android view, so NavigateTo
            // starts that activity.
            host.Resolve<INavigationMap>().SetMap(new Dictionary<Type, Type> { [typeof(QuizResultsViewModel)] = typeof(QuizResultsView) });
            host.Resolve<ISimpleNavigator>().NavigateTo<QuizResultsViewModel>(
                new QuizResultsNavigationData { ShouldShowLoading = true }.EncodeIntoDictionary());
            var view = Assert.IsType<QuizResultsView>(AndroidHost.CurrentActivity);

            // closed during the calculating delay; the results come two seconds later
            view.Finish();
            // The view model still gets its title after the view is finished; RunUntil drains the
            // UI queue through the delay.
            Assert.Equal("Your results", DroidTestHost.RunUntil(() => view.ViewModel.PageTitle));
            DroidTestHost.RunUntil(() => view.ViewModel.Elements);

            // The finished view took neither the title nor the elements, so nothing reached the
            // closed screen.
            Assert.Null(view.PageTitle);
            Assert.Null(view.ResultElements);
        }
    }
}
