/*
 * Runs the three-page onboarding carousel. It builds the pages when the view initializes, reports
 * each page shown and each button tapped to analytics, and steps through the pages with the onward
 * button. Analytics tags use a one-based page number. Skip, or onward on the last page, marks
 * onboarding complete and then makes the home view model the navigation root.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Behaviors.Onboarding;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Resources.Carousel;
using Midlife.Core.StringResources;
using Analytics = Midlife.Core.StringResources.Analytics;
using Midlife.Core.ViewModels.More;

namespace Midlife.Core.ViewModels.Onboarding
{
    public class OnboardingCarouselViewModel : BaseViewModel
    {
        private IList<OnboardingCarouselItem> _carouselItems;
        private int _carouselIndex;

        private readonly IOnboardingBehavior _onboardingBehavior;
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly ICarouselResources _carouselResources;

        public IList<OnboardingCarouselItem> CarouselItems
        {
            get => _carouselItems;
            private set => SetProperty(ref _carouselItems, value);
        }

        public int CarouselIndex
        {
            get => _carouselIndex;
            set
            {
                // Analytics and the refresh run only when SetProperty reports a real change, so
                // setting the same index does nothing. RaiseAllPropertiesChanged is needed because
                // the button texts and the skip visibility are computed from the index.
                if (SetProperty(ref _carouselIndex, value))
                {
                    _analyticsTracker.ReportAppState(string.Format(Analytics.OnboardingTags.OnboardingPageTagFormat, TagIndex));
                    RaiseAllPropertiesChanged();
                }
            }
        }

        public string SkipButtonText => _carouselResources.SkipButtonText;

        public bool SkipButtonVisible => !IsFinalIndex;

        public string OnwardButtonText => IsFinalIndex ? _carouselResources.FinalOnwardButtonText : _carouselResources.OnwardButtonText;

        /// <summary>
        /// Each read of SkipCommand or OnwardCommand builds a new command object.
        /// </summary>
        public IAsyncCommand SkipCommand => new NonMvvmCrossAsyncCommand(PerformSkip);

        public IAsyncCommand OnwardCommand => new NonMvvmCrossAsyncCommand(PerformOnward);

        /// <summary>
        /// Reads CarouselItems.Count, so ViewIsInitializing must have filled the list first; with
        /// three items, the final index is 2.
        /// </summary>
        private bool IsFinalIndex => CarouselIndex == CarouselItems.Count - 1;

        private int TagIndex => CarouselIndex + 1;

        public OnboardingCarouselViewModel(IOnboardingBehavior onboardingBehavior, IAnalyticsTracker analyticsTracker,
            ICarouselResources carouselResources)
        {
            _onboardingBehavior = onboardingBehavior;
            _analyticsTracker = analyticsTracker;
            _carouselResources = carouselResources;
        }

        public override void ViewIsInitializing()
        {
            base.ViewIsInitializing();

            // Only the first item gets the terms of use text and link; its command reports the tap
            // and opens the terms page.
            CarouselItems = new List<OnboardingCarouselItem>
            {
                new OnboardingCarouselItem("illustration_onboarding_1", OnboardingStrings.CarouselItemOneTitle, OnboardingStrings.CarouselItemOneDescription, OnboardingStrings.TermsOfUseDescription, new Tuple<string, IAsyncCommand>(OnboardingStrings.TermsOfUse, new NonMvvmCrossAsyncCommand(NavigateToTermsOfUse))),
                new OnboardingCarouselItem("illustration_onboarding_2", OnboardingStrings.CarouselItemTwoTitle, OnboardingStrings.CarouselItemTwoDescription),
                new OnboardingCarouselItem("illustration_onboarding_3", OnboardingStrings.CarouselItemThreeTitle, OnboardingStrings.CarouselItemThreeDescription)
            };

            // The first page is reported here, because index 0 gives tag 1; later pages are
            // reported by the CarouselIndex setter.
            _analyticsTracker.ReportAppState(string.Format(Analytics.OnboardingTags.OnboardingPageTagFormat, TagIndex));
        }

        private async Task PerformSkip()
        {
            _analyticsTracker
                .ReportUserAction(string.Format(Analytics.OnboardingTags.OnboardingSkipActionTagFormat,TagIndex));
            await PerformNavigation();
        }

        private async Task PerformOnward()
        {
            // On the last page, onward reports get started and finishes onboarding; on other pages
            // it reports next and advances, and the setter then reports the new page.
            if (IsFinalIndex)
            {
                _analyticsTracker
                    .ReportUserAction(string.Format(Analytics.OnboardingTags.OnboardingGetStartedActionTagFormat,
                        TagIndex));
                await PerformNavigation();
            }
            else
            {
                _analyticsTracker
                    .ReportUserAction(string.Format(Analytics.OnboardingTags.OnboardingNextActionTagFormat, TagIndex));
                CarouselIndex++;
            }
        }

        private async Task PerformNavigation()
        {
            // Onboarding is marked complete before navigating, so the home root is set only after
            // that call finishes.
            await _onboardingBehavior.CompletedOnboarding();
            SimpleNavigator.NavigateToRoot<HomeViewModel>();
        }

        private Task NavigateToTermsOfUse()
        {
            _analyticsTracker.ReportUserAction(Analytics.OnboardingTags.OnboardingTermsOfUseTappedActionTag);
            SimpleNavigator.NavigateTo<TermsOfUseViewModel>();
            return Task.CompletedTask;
        }
    }
}
