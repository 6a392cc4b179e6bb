/*
 * Wraps an inflated layout of a square leading image beside a text label into one reusable view.
 * Every constructor passes into the four-argument one, which inflates the layout and caches the
 * container, image and label. SetUp then sizes and fills those children from a view model, and
 * SetMargins spaces the inner container. Both methods read the cached children, so the inflation
 * has to happen first, and every constructor chain ensures it does.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using AndroidX.ConstraintLayout.Widget;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementImageTextView : FrameLayout
    {
        private readonly ImageView _imageIcon;
        private readonly TextView _labelText;
        private readonly ConstraintLayout _containerLayout;

        public ElementImageTextView(Context context) : this(context, null)
        {
        }

        public ElementImageTextView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementImageTextView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
            defStyleAttr, 0)
        {
        }

        public ElementImageTextView(Context context, IAttributeSet attrs, int defStyleAttr,
            int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Inflating with this view as root attaches the layout as its child, so the
            // FindViewById calls below can find its parts straight away.
            View.Inflate(context, Resource.Layout.element_image_text, this);

            _containerLayout = FindViewById<ConstraintLayout>(Resource.Id.LayoutContainer);
            _imageIcon = FindViewById<ImageView>(Resource.Id.ImageIcon);
            _labelText = FindViewById<TextView>(Resource.Id.LabelText);
        }

        public void SetUp(ElementImageTextViewModel viewModel)
        {
            // Large and Medium pick their own dimension, and any other size value falls to the
            // small frame.
            var dimensionId = viewModel.LeadingImageSize switch
            {
                LeadingImageSize.Large => Resource.Dimension.LeadingImageFrameLarge,
                LeadingImageSize.Medium => Resource.Dimension.LeadingImageFrameMedium,
                _ => Resource.Dimension.LeadingImageFrameSmall,
            };
            var dimensionValue = Context.Resources.GetDimensionPixelSize(dimensionId);
            // Width and height both get the same pixel value, so the image frame is always square.
            _imageIcon.LayoutParameters.Height = dimensionValue;
            _imageIcon.LayoutParameters.Width = dimensionValue;
            _imageIcon.LoadImageData(viewModel.ImageData, Context);
            _labelText.SetStyle(viewModel.Style);
            _labelText.SetTextWithBoldSections(viewModel.Text, viewModel.BoldTextList);
        }

        public void SetMargins(ElementMargins margins)
        {
            // Margins go on the inner container rather than on this view. If the container is
            // missing or its parameters carry no margins, nothing changes.
            if (_containerLayout?.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                // Left and Right map to start and end, so they swap sides in right-to-left
                // layouts.
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                _containerLayout.LayoutParameters = layoutParams;
            }
        }
    }
}
