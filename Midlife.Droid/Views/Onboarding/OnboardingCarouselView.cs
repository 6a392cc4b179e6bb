/*
 * Shows the onboarding carousel as a portrait activity whose pager, page indicator and skip button
 * are kept in step with OnboardingCarouselViewModel. OnCreate looks up the views, then copies the
 * view model's initial values through the property setters, binds the onward and skip buttons, and
 * subscribes to PropertyChanged. The index flows both ways. The indicator's callback writes the
 * index into the view model, and a CarouselIndex change notification is copied back into the view,
 * where the setter moves the pager.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using AndroidX.ViewPager.Widget;
using Bellalin.Mobile.Presentation.Droid.PageIndicator;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.Views.Droid.Mvx;
using Google.Android.Material.Button;
using Midlife.Core.ViewModels.Onboarding;
using ViewPager = AndroidX.ViewPager.Widget.ViewPager;

namespace Midlife.Droid.Views.Onboarding
{
    [Activity(Theme = "@style/Theme.Carousel", ScreenOrientation = ScreenOrientation.Portrait)]
    public class OnboardingCarouselView : BaseView<OnboardingCarouselViewModel>
    {
        private IList<OnboardingCarouselItem> _carouselItems;
        private ViewPager _viewPagerCarousel;
        private CirclePageIndicator _pageIndicator;
        private MaterialButton _buttonSkip;

        private int _carouselIndex;
        private bool _isSkipButtonVisible;

        public IList<OnboardingCarouselItem> CarouselItems
        {
            get => _carouselItems;
            set
            {
                // Skips rebuilding the adapter and indicator when an equal list is assigned again.
                if (Equals(value, _carouselItems))
                {
                    return;
                }

                _carouselItems = value;
                SetUpCarouselItems();
            }
        }

        public int CarouselIndex
        {
            get => _carouselIndex;
            set
            {
                // This check also ends the round trip through the view model. If the view model
                // reports an indicator write through PropertyChanged, the value arrives here
                // unchanged and stops.
                if (value == _carouselIndex)
                {
                    return;
                }

                _carouselIndex = value;
                UpdateCarouselIndex();
            }
        }
        
        public bool IsSkipButtonVisible
        {
            get => _isSkipButtonVisible;
            set
            {
                _isSkipButtonVisible = value;
                // Invisible, not Gone, so the skip button keeps its space in the layout while
                // hidden.
                _buttonSkip.Visibility =  _isSkipButtonVisible ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
            }
        }

        public override void OnBackPressed()
        {
            // On the first page, back uses the default behaviour. On any later page, it steps the
            // pager back one page instead.
            if (_viewPagerCarousel.CurrentItem == 0)
            {
                base.OnBackPressed();
            }
            else
            {
                _viewPagerCarousel.CurrentItem--;
            }
        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Droid.Resource.Layout.Onboarding_CarouselView);
            
            // InitVariables must run first, because the setters called from BindViewModel use the
            // pager, indicator and skip button, which would otherwise still be null.
            InitVariables();
            BindViewModel();
        }

        private void BindViewModel()
        {
            _buttonSkip.Text = ViewModel.SkipButtonText;
            // Items are set before the index so the pager has its adapter when CurrentItem is
            // assigned. Because _carouselIndex starts at 0, an initial index of 0 leaves the pager
            // untouched.
            CarouselItems = ViewModel.CarouselItems;
            CarouselIndex = ViewModel.CarouselIndex;
            IsSkipButtonVisible = ViewModel.SkipButtonVisible;

            BindingBuilder.Using<Android.Widget.Button, OnboardingCarouselViewModel>()
                .Bind(FindViewById<Android.Widget.Button>(Resource.Id.button_onboarding_onward))
                .To(ViewModel, x => x.OnwardButtonText).Apply();

            BindingBuilder.Using<Android.Widget.Button, OnboardingCarouselViewModel>()
                .Bind(FindViewById<Android.Widget.Button>(Resource.Id.button_onboarding_onward))
                .To(ViewModel, x => x.OnwardCommand).Apply();

            BindingBuilder.Using<Android.Widget.Button, OnboardingCarouselViewModel>()
                .Bind(_buttonSkip)
                .To(ViewModel, x => x.SkipCommand).Apply();

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        private void ViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only CarouselIndex changes are handled, and skip visibility is refreshed with them.
            // The skip text is copied once in BindViewModel, and the onward button is driven by
            // its bindings.
            if(e.PropertyName == nameof(OnboardingCarouselViewModel.CarouselIndex)) 
            {
                CarouselIndex = ViewModel.CarouselIndex;
                IsSkipButtonVisible = ViewModel.SkipButtonVisible;
            }
        }

        private void InitVariables()
        {
            _viewPagerCarousel = FindViewById<ViewPager>(Resource.Id.view_pager_carousel);
            _pageIndicator = FindViewById<CirclePageIndicator>(Resource.Id.circle_indicator);
            _buttonSkip = FindViewById<MaterialButton>(Resource.Id.button_onboarding_skip);
        }

        private void SetUpCarouselItems()
        {
            // Every assignment of CarouselItems builds a new adapter and initializes the indicator
            // again against the pager.
            _viewPagerCarousel.Adapter = new CarouselItemAdapter(SupportFragmentManager, CarouselItems);
            _pageIndicator.Initialize(_viewPagerCarousel, i => ViewModel.CarouselIndex = i);
        }

        private void UpdateCarouselIndex()
        {
            _viewPagerCarousel.CurrentItem = CarouselIndex;
        }
    }
}
