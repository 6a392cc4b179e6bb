/*
 * Chooses the first screen at launch. GetFirstViewModelType asks the onboarding behavior whether
 * the user has finished onboarding and returns HomeViewModel if so, otherwise
 * OnboardingCarouselViewModel. The navigation service and event bus publisher are passed on to the
 * base class.
 */
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Behaviors.Onboarding;
using Bellalin.Mobile.ViewModels.Mvx;
using Midlife.Core.ViewModels;
using Midlife.Core.ViewModels.Onboarding;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Midlife.Core
{
    public class AppStart : BaseMvxAppStart<App>
    {
        private readonly IOnboardingBehavior _onboardingBehavior;

        public AppStart(
            IMvxApplication app,
            IMvxNavigationService navigationService,
            IEventBusPublisher eventBusPublisher,
            IOnboardingBehavior onboardingBehavior) : base(app, navigationService, eventBusPublisher)
        {
            _onboardingBehavior = onboardingBehavior;
        }

        protected override async Task<Type> GetFirstViewModelType()
        {
            // Only a Type is returned, so this method decides which view model comes first and
            // does not navigate itself.
            if (await _onboardingBehavior.HasUserCompletedOnboarding())
            {
                return typeof(HomeViewModel);
            }

            return typeof(OnboardingCarouselViewModel);
        }
    }
}
