/*
 * Shows a square leading image beside a nested ElementLinksView, sizing the image from the view
 * model and passing the links part on to the nested view. The constructors chain to the
 * four-argument one, which inflates the layout and caches the container, the image and the nested
 * links view. SetUp sizes and loads the image, then hands LinksViewModel to the nested view's own
 * SetUp. SetMargins spaces the outer container.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementLinksWithLeadingImageView : FrameLayout
    {
        private readonly ConstraintLayout _containerTextWithLeadingImage;
        private readonly ImageView _imageView;
        /// <summary>
        /// A custom view declared in the inflated layout; its content is set only through its own
        /// SetUp, which this SetUp calls.
        /// </summary>
        private readonly ElementLinksView _elementLinks;

        public ElementLinksWithLeadingImageView(Context context) : this(context, null)
        {
        }

        public ElementLinksWithLeadingImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementLinksWithLeadingImageView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context,
            attrs, defStyleAttr, 0)
        {
        }

        public ElementLinksWithLeadingImageView(Context context, IAttributeSet attrs, int defStyleAttr,
            int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            Inflate(Context, Resource.Layout.element_links_with_leading_image_view, this);

            _containerTextWithLeadingImage = FindViewById<ConstraintLayout>(Resource.Id.ContainerLinksWithLeadingImage);
            _imageView = FindViewById<ImageView>(Resource.Id.ImageViewLinksWithLeadingImage);
            _elementLinks = FindViewById<ElementLinksView>(Resource.Id.ElementLinksViewLinksWithLeadingImage);
        }

        public void SetUp(ElementLinksWithLeadingImageViewModel viewModel)
        {
            // For example, Medium picks LeadingImageFrameMedium, while Small and any value not
            // listed fall to LeadingImageFrameSmall.
            var dimensionId = viewModel.LeadingImageSize switch
            {
                LeadingImageSize.Large => Resource.Dimension.LeadingImageFrameLarge,
                LeadingImageSize.Medium => Resource.Dimension.LeadingImageFrameMedium,
                _ => Resource.Dimension.LeadingImageFrameSmall,
            };

            var dimensionValue = Context.Resources.GetDimensionPixelSize(dimensionId);
            // Width and height get the same value, so the image frame is square.
            _imageView.LayoutParameters.Height = dimensionValue;
            _imageView.LayoutParameters.Width = dimensionValue;
            _imageView.LoadImageData(viewModel.ImageData, Context);
            _elementLinks.SetUp(viewModel.LinksViewModel);
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins apply to the whole container, so the image and links move together.
            // Parameters without margin support are left alone.
            if (_containerTextWithLeadingImage.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _containerTextWithLeadingImage.LayoutParameters = layoutParams;
            }
        }
    }
}
