using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Behaviors.Onboarding;
using Midlife.Bdd.Support.Shortcuts;
using Midlife.Core;
using Midlife.Core.ViewModels;
using Midlife.Core.ViewModels.Onboarding;
using MvvmCross;
using MvvmCross.ViewModels;
using Xunit;

namespace Midlife.Tests.App
{
    [Collection(AppCollection.Name)]
    public class AppStartTests
    {
        [Fact]
        public async Task NewUserStartsOnTheOnboardingCarousel()
        {
            var host = AppTestHost.Start();

            Assert.True(Mvx.IoCProvider.CanResolve<IMvxAppStart>());
            Assert.Equal(typeof(OnboardingCarouselViewModel), await FirstViewModelType(host));
        }

        [Fact]
        public async Task OnboardedUserStartsOnHome()
        {
            var host = AppTestHost.Start();
            await new OnboardedUserShortcut().TakeShortcut();

            Assert.Equal(typeof(HomeViewModel), await FirstViewModelType(host));
        }

        private static Task<Type> FirstViewModelType(AppTestHost host) =>
            new FirstScreen(host.App, host.Resolve<IOnboardingBehavior>()).FirstViewModelType();

        /// <summary>The app's own start, asked only which screen comes first.</summary>
        private sealed class FirstScreen : AppStart
        {
            public FirstScreen(IMvxApplication app, IOnboardingBehavior onboardingBehavior)
                : base(app, null, null, onboardingBehavior)
            {
            }

            public Task<Type> FirstViewModelType() => GetFirstViewModelType();
        }
    }
}
