/*
 * Checks that the navigator, once given a view-model-to-view map, opens screens and overlays on
 * the Android host. Each test starts a fresh host through ViewTestHost and sets the map, then
 * navigates and inspects what the host shows. A screen push is checked through the current
 * activity, and an overlay through the fragments of the top activity's fragment manager. The
 * overlay test drains the main context before looking, because the overlay fragment is added by a
 * queued transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Hosting;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Mvx.Overlay;
using Bellalin.Mobile.ViewModels.Navigation;
using Bellalin.Mobile.Views.Droid.Mvx.Overlay;
using Midlife.Tests.App;
using Xunit;
using GreetingView = Midlife.Tests.Droid.Views.BaseViewTests.GreetingView;
using GreetingViewModel = Midlife.Tests.Droid.Views.BaseViewTests.GreetingViewModel;

namespace Midlife.Tests.Droid.Views
{
    /// <summary>
    /// The shared collection keeps these tests from running in parallel with the others in it,
    /// which matters because AndroidHost and its current activity are reached statically.
    /// </summary>
    [Collection(AppCollection.Name)]
    public class DroidSimpleNavigatorTests
    {
        [Fact]
        public void NavigatingToAViewModelOpensItsViewAsAPushWithTheParameters()
        {
            var host = ViewTestHost.Start();
            // as the app's setup fills the navigation map from its views
            host.Resolve<INavigationMap>().SetMap(new Dictionary<Type, Type> { [typeof(GreetingViewModel)] = typeof(GreetingView) });

            host.Resolve<ISimpleNavigator>().NavigateTo<GreetingViewModel>(new Dictionary<string, string> { ["QuizId"] = "quiz-1" });

            // Only QuizId is passed, yet the test expects "Push" under NavigationType, so the
            // navigator adds the navigation type to the data the view model receives.
            var view = Assert.IsType<GreetingView>(AndroidHost.CurrentActivity);
            Assert.Equal("quiz-1", view.ViewModel.NavigationData["QuizId"]);
            Assert.Equal("Push", view.ViewModel.NavigationData["NavigationType"]);
        }

        [Fact]
        public void AnOverlayOpensOverTheTopScreenWithTheTextsItIsGiven()
        {
            var host = ViewTestHost.Start();
            host.Resolve<INavigationMap>().SetMap(new Dictionary<Type, Type>
            {
                [typeof(GreetingViewModel)] = typeof(GreetingView),
                [typeof(UpdateOverlayViewModel)] = typeof(UpdateOverlayView)
            });
            var navigator = host.Resolve<ISimpleNavigator>();
            navigator.NavigateTo<GreetingViewModel>();
            var screen = Assert.IsType<GreetingView>(AndroidHost.CurrentActivity);

            // The overlay's texts travel as a string dictionary built from the navigation data
            // object, the same shape NavigateTo takes for parameters.
            navigator.NavigateToOverlay<UpdateOverlayViewModel>(new UpdateOverlayNavigationData
            {
                Header = "A new version is out",
                Body = "Update to keep using the app.",
                PositiveActionTitle = "Update",
                NegativeActionTitle = "Later"
            }.EncodeIntoDictionary());
            // the fragment transaction runs on the UI thread's queue, as on Android
            AndroidHost.MainContext.Drain();

            // Exactly one overlay fragment is expected on the screen that was on top before the
            // overlay call, and its header label and negative button must show the texts passed
            // in.
            var overlay = Assert.Single(screen.SupportFragmentManager.Fragments.OfType<UpdateOverlayView>());
            Assert.Equal("A new version is out", overlay.View.FindViewById<TextView>(AndroidHost.IdValue("LabelUpdateOverlayHeader")).Text);
            Assert.Equal("Later", overlay.View.FindViewById<Button>(AndroidHost.IdValue("ButtonUpdateOverlayNegative")).Text);
        }
    }
}
