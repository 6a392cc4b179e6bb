/*
 * Two start-up checks run in the serial App collection. The first starts the app host, awaits the
 * onboarded-user shortcut, and then asks an AppStart subclass which view model comes first,
 * expecting HomeViewModel. The second starts the view-model host and puts do-nothing navigator,
 * survey and store components into its container. It then finds every concrete BaseViewModel type
 * whose namespace starts with Midlife.Core.ViewModels in the assembly that holds AppStart, and
 * checks that the container can construct each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Behaviors.Onboarding;
using Bellalin.Mobile.Components.Analytics;
using Bellalin.Mobile.Components.AppStore;
using Bellalin.Mobile.Models.Apps;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Mvx.Overlay;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Bdd.Support.Shortcuts;
using Midlife.Core;
using Midlife.Core.ViewModels;
using Midlife.Tests.ViewModels;
using MvvmCross.ViewModels;
using Xunit;

namespace Midlife.Tests.App
{
    [Collection(AppCollection.Name)]
    public class AppStartTests
    {
        [Fact]
        public async Task OnboardedUserStartsOnHome()
        {
            var host = AppTestHost.Start();
            // The shortcut is awaited before the first screen is asked for, so the onboarding
            // behavior resolved in FirstViewModelType is asked only after the shortcut has run.
            await new OnboardedUserShortcut().TakeShortcut();

            Assert.Equal(typeof(HomeViewModel), await FirstViewModelType(host));
        }

        [Fact]
        public void EveryScreenOfTheAppCanBeMadeFromTheContainer()
        {
            var host = ViewModelTestHost.Start();
            var container = host.Resolve<IAppContainer>();
            // These three are registered before any screen is constructed, so a screen that
            // depends on the navigator, the survey component or the store component gets one of
            // these no-op versions.
            container.RegisterInstance<ISimpleNavigator>(new NoNavigation());
            container.RegisterInstance<IUserFeedbackComponent>(new NoUserFeedback());
            container.RegisterInstance<IAppStoreComponent>(new NoAppStore());
            // StartsWith also matches nested namespaces under Midlife.Core.ViewModels. The null
            // check skips types with no namespace, and abstract types are left out because they
            // cannot be constructed.
            var screens = typeof(AppStart).Assembly.GetTypes()
                .Where(t => t.Namespace != null && t.Namespace.StartsWith("Midlife.Core.ViewModels") &&
                            typeof(BaseViewModel).IsAssignableFrom(t) && !t.IsAbstract);

            // Only names are kept, so a failing Assert.Empty lists the screens that could not be
            // made.
            var unmade = screens.Where(t => !CanMake(container, t)).Select(t => t.Name).ToList();

            Assert.Empty(unmade);
        }

        /// <summary>
        /// Returns true when construction gives a non-null instance and false on an
        /// InjectionException. Any other exception is not caught, so it fails the test directly.
        /// </summary>
        private static bool CanMake(IAppContainer container, Type type)
        {
            try
            {
                return container.ConstructInstance(type) != null;
            }
            catch (InjectionException)
            {
                return false;
            }
        }

        /// <summary>
        /// A new FirstScreen is built on each call from the host's app and the onboarding behavior
        /// resolved from the host.
        /// </summary>
        private static Task<Type> FirstViewModelType(AppTestHost host) =>
            new FirstScreen(host.App, host.Resolve<IOnboardingBehavior>()).FirstViewModelType();

        /// <summary>The app's own start, asked only which screen comes first.</summary>
        private sealed class FirstScreen : AppStart
        {
            /// <summary>
            /// The second and third base arguments are null; the only call made on this object is
            /// GetFirstViewModelType.
            /// </summary>
            public FirstScreen(IMvxApplication app, IOnboardingBehavior onboardingBehavior)
                : base(app, null, null, onboardingBehavior)
            {
            }

            /// <summary>
            /// Makes the protected GetFirstViewModelType callable from the test.
            /// </summary>
            public Task<Type> FirstViewModelType() => GetFirstViewModelType();
        }

        /// <summary>The platform's navigator (Android activities), not used while screens are only made.</summary>
        private sealed class NoNavigation : ISimpleNavigator
        {
            public void NavigateTo<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel { }
            public void NavigateTo(string viewModelName, IDictionary<string, string> parameters = null) { }
            public void NavigateToModal<TViewModel>(IDictionary<string, string> parameters = null, bool animated = true) where TViewModel : BaseViewModel { }
            public void NavigateToRoot<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel { }
            public void NavigateToRoot(string viewModelName, IDictionary<string, string> parameters = null) { }
            public void NavigateToAndPop<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel { }
            public void NavigateToAndPop(string viewModelName, IDictionary<string, string> parameters = null) { }
            public void NavigateBackToOrNew<TViewModel>(IDictionary<string, string> parameters = null) where TViewModel : BaseViewModel { }
            public void NavigateToOverlay<TOverlayViewModel>(IDictionary<string, string> parameters = null) where TOverlayViewModel : BaseOverlayViewModel { }
            public void Pop(Action completionHandler = null, bool animated = true) { }
        }

        /// <summary>The platform's store link; no store is reached here.</summary>
        private sealed class NoAppStore : IAppStoreComponent
        {
            public void RequestAppReview(MobileApp app) { }
            /// <summary>
            /// Completes at once with a null AppVersionInfo.
            /// </summary>
            public Task<AppVersionInfo> GetAppVersionInfo(MobileApp app) => Task.FromResult<AppVersionInfo>(null);
        }

        /// <summary>The platform's survey service; no survey is offered here.</summary>
        private sealed class NoUserFeedback : IUserFeedbackComponent
        {
            /// <summary>
            /// The survey listener is never called.
            /// </summary>
            public void EvaluateUserForFeedback(ISurveyListener surveyListener, string viewName, string viewKeyName = null) { }
            public void ResetTimer() { }
        }
    }
}
