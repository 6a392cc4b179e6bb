/*
 * Shows an image next to a text label, with the image sized by a view-model choice and the outer
 * margins set separately. All constructors chain into the four-argument one, which inflates the
 * layout into this frame and looks up the container, image and label once. SetUp and SetMargins
 * then change only those cached children, and each can be called on its own after construction.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.ConstraintLayout.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementTextWithLeadingImageView : Android.Widget.FrameLayout
    {
        private readonly ConstraintLayout _containerTextWithLeadingImage;
        private readonly Android.Widget.ImageView _imageTextWithLeadingImage;
        private readonly Android.Widget.TextView _labelTextWithLeadingImage;

        public ElementTextWithLeadingImageView(Context context) : this(context, null) { }

        public ElementTextWithLeadingImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public ElementTextWithLeadingImageView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }

        public ElementTextWithLeadingImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflating with this as the root puts the layout's views directly under this frame.
            // The FindViewById lookups below search those new children, so they must run after
            // this call.
            Inflate(Context, Resource.Layout.element_text_with_leading_image_view, this);

            _containerTextWithLeadingImage = FindViewById<ConstraintLayout>(Resource.Id.ContainerTextWithLeadingImage);
            _imageTextWithLeadingImage = FindViewById<Android.Widget.ImageView>(Resource.Id.ImageTextWithLeadingImage);
            _labelTextWithLeadingImage = FindViewById<Android.Widget.TextView>(Resource.Id.LabelTextWithLeadingImage);
        }

        public void SetUp(ElementTextWithLeadingImageViewModel viewModel)
        {
            // Only Large and Medium have their own dimension. Any other size value falls back to
            // the small frame.
            var dimensionId = viewModel.LeadingImageSize switch
            {
                LeadingImageSize.Large => Resource.Dimension.LeadingImageFrameLarge,
                LeadingImageSize.Medium => Resource.Dimension.LeadingImageFrameMedium,
                _ => Resource.Dimension.LeadingImageFrameSmall
            };

            // The dimension resource is converted to whole pixels for the current screen density.
            // The same value is used for height and width, so the image frame is square.
            var dimensionSize = Context.Resources.GetDimensionPixelSize(dimensionId);

            _imageTextWithLeadingImage.LayoutParameters.Height = dimensionSize;
            _imageTextWithLeadingImage.LayoutParameters.Width = dimensionSize;

            _imageTextWithLeadingImage.LoadImageData(viewModel.ImageData, Context, true);

            _labelTextWithLeadingImage.Text = viewModel.Text;
            _labelTextWithLeadingImage.SetStyle(viewModel.Style);
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins apply only when the container's parent gives it margin-aware layout
            // parameters. With any other kind, or none, the cast yields null and the call leaves
            // the margins unchanged.
            ViewGroup.MarginLayoutParams layoutParams = _containerTextWithLeadingImage.LayoutParameters as ViewGroup.MarginLayoutParams;

            if (layoutParams != null)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                // Left and Right map to start and end, so in a right-to-left layout the Left value
                // lands on the right side.
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                // Assigning the parameters back, rather than only editing them, makes the view
                // request a new layout so the new margins take effect.
                _containerTextWithLeadingImage.LayoutParameters = layoutParams;
            }
        }
    }
}
