/*
 * Shows one square image whose side length comes from a size setting in its view model. The
 * constructors chain down to the four-argument one, which inflates the layout and caches its
 * ImageView. SetUp sizes and loads that image, and SetMargins puts the margins directly on the
 * image rather than on a container.
 */
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;

namespace Bellalin.Mobile.Presentation.Droid.Elements
{
    public class ElementImageView : FrameLayout
    {
        private readonly ImageView _image;

        public ElementImageView(Context context) : this(context, null)
        {
        }

        public ElementImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public ElementImageView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs,
            defStyleAttr, 0)
        {
        }

        public ElementImageView(Context context, IAttributeSet attrs, int defStyleAttr,
            int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            // Attaches the layout under this view, which the image lookup on the next line relies
            // on.
            Inflate(Context, Resource.Layout.element_image_view, this);

            _image = FindViewById<ImageView>(Resource.Id.Image);
        }

        public void SetUp(ElementImageViewModel viewModel)
        {
            // Large and Medium choose their own frame, and any other value, Small included, uses
            // the small frame.
            var dimensionId = viewModel.Size switch
            {
                ImageSize.Large => Resource.Dimension.ImageFrameLarge,
                ImageSize.Medium => Resource.Dimension.ImageFrameMedium,
                _ => Resource.Dimension.ImageFrameSmall,
            };
            // GetDimensionPixelSize turns the dimension resource into whole pixels for the current
            // screen density.
            var dimensionValue = Context.Resources.GetDimensionPixelSize(dimensionId);
            _image.LayoutParameters.Height = dimensionValue;
            _image.LayoutParameters.Width = dimensionValue;
            _image.LoadImageData(viewModel.Image, Context);
        }

        public void SetMargins(ElementMargins margins)
        {
            if (_image.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
            {
                layoutParams.TopMargin = margins.Top.GetValue();
                layoutParams.BottomMargin = margins.Bottom.GetValue();
                layoutParams.MarginStart = margins.Left.GetValue();
                layoutParams.MarginEnd = margins.Right.GetValue();
                // Reassigning the parameters makes the view pick up the new margins on its next
                // layout.
                _image.LayoutParameters = layoutParams;
            }
        }
    }
}
