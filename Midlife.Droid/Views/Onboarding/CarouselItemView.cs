/*
 * Builds one onboarding page from a carousel item. It inflates the page layout and shows the
 * drawable named by the item if one is found. It fills the header and body text, and adds a
 * clickable additional-info line only when the item carries a link. The item is fixed when the
 * fragment is constructed and is read only in OnCreateView.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.ViewModels.Onboarding;

namespace Midlife.Droid.Views.Onboarding
{
    /// <summary>
    /// A single onboarding page; its item is set only through Instantiate, so a page that the
    /// system recreates shows an empty item.
    /// </summary>
    public class CarouselItemView: Fragment
    {
        private readonly OnboardingCarouselItem _onboardingCarouselItem;
        
        public static CarouselItemView Instantiate(OnboardingCarouselItem viewModel) => new CarouselItemView(viewModel);

        /// <summary>
        /// Android fragments need a public parameterless constructor so the framework can recreate
        /// them; this one supplies an item built from three nulls.
        /// </summary>
        public CarouselItemView() : this(new OnboardingCarouselItem(null, null, null))
        {
        }

        private CarouselItemView(OnboardingCarouselItem onboardingCarouselItem)
        {
            _onboardingCarouselItem = onboardingCarouselItem;
        }
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            var view = inflater.Inflate(Resource.Layout.carousel_item_layout, container, false);
            var onboardingImage = view.FindViewById<ImageView>(Resource.Id.carousel_item_logo);
            var onboardingText = view.FindViewById<TextView>(Resource.Id.carousel_item_text);
            var onboardingSubtext = view.FindViewById<TextView>(Resource.Id.carousel_item_subtext);
            var onboardingAdditionalInfo = view.FindViewById<TextView>(Resource.Id.carousel_item_additional_info);

            // When no drawable matches ImageName, the image is set to Gone, so it takes no layout
            // space instead of leaving a blank area.
            if (Resources.TryGetDrawableByName(Context, _onboardingCarouselItem.ImageName, out var carouselItemDrawable))
            {
                onboardingImage.SetImageDrawable(carouselItemDrawable);
                onboardingImage.Visibility = ViewStates.Visible;
            }
            else
                onboardingImage.Visibility = ViewStates.Gone;
           
            onboardingText.Text = _onboardingCarouselItem.LabelInfoHeader;
            onboardingSubtext.Text = _onboardingCarouselItem.LabelInfoBody;

            // AdditionalInfoLink is a tuple whose Item1 and Item2 go to SetUpClickableTextView
            // together with the label text. Without a link, the whole line is removed from the
            // layout.
            if (_onboardingCarouselItem.AdditionalInfoLink != null)
            {
                onboardingAdditionalInfo.SetUpClickableTextView(
                    _onboardingCarouselItem.LabelAdditionalInfo,
                    _onboardingCarouselItem.AdditionalInfoLink.Item1,
                    _onboardingCarouselItem.AdditionalInfoLink.Item2);
                onboardingAdditionalInfo.Visibility = ViewStates.Visible;
            }
            else
                onboardingAdditionalInfo.Visibility = ViewStates.Gone;
            
            return view;
        }
    }
}
