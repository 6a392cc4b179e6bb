/*
 * Builds a round icon from an inflated layout holding a background image and a foreground image,
 * and colours both from XML attributes or later calls. The three-argument constructor inflates the
 * layout into this view, reads the background tint, icon source and icon tint, and applies each
 * only when it was given. After construction, SetIconImage swaps the foreground drawable and
 * SetTintColors recolours both layers from colour resource ids. Tints are applied to whatever
 * drawable the foreground holds at that moment, so a tint set before an image change does not
 * carry over to the new drawable.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;

namespace Bellalin.Mobile.Presentation.Droid.Icon
{
    [Register("Bellalin.Mobile.Presentation.Droid.Icon.RoundedIconView")]
    public class RoundedIconView : ElevatedCircularBackgroundConstraintLayout
    {
        private readonly ImageView _imageIconBackground;
        private readonly ImageView _imageIconForeground;

        public RoundedIconView(Context context) : this(context, null)
        {
        }

        public RoundedIconView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public RoundedIconView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            // Passing this as the root attaches the inflated children directly, so the
            // FindViewById calls below can find them.
            Inflate(Context, Resource.Layout.rounded_icon_view, this);

            // The styled attributes are read into locals and the array is recycled before any view
            // is touched, because the array must not be used after Recycle.
            var typedArray = context.ObtainStyledAttributes(attrs, Resource.Styleable.RoundedIconView, defStyleAttr, 0);
            var backgroundTintList = typedArray.GetColorStateList(Resource.Styleable.RoundedIconView_iconBackgroundTint);
            var iconDrawable = typedArray.GetDrawable(Resource.Styleable.RoundedIconView_iconSrc);
            var iconTintList = typedArray.GetColorStateList(Resource.Styleable.RoundedIconView_iconForegroundTint);
            typedArray.Recycle();

            _imageIconBackground = FindViewById<ImageView>(Resource.Id.ImageIconBackground);
            _imageIconForeground = FindViewById<ImageView>(Resource.Id.ImageIconForeground);

            // Only a GradientDrawable background is recoloured; any other background type, or a
            // missing background view, leaves the background as it is.
            if (backgroundTintList is not null && _imageIconBackground?.Background is GradientDrawable backgroundDrawable)
            {
                backgroundDrawable.SetColor(backgroundTintList);
            }

            // The icon drawable is set before the tint step so that a tint from XML applies to
            // this drawable rather than to whatever the layout supplied.
            if (iconDrawable is not null)
            {
                _imageIconForeground?.SetImageDrawable(iconDrawable);
            }

            if (iconTintList is not null && _imageIconForeground?.Drawable is not null)
            {
                // Only the tint list's default colour is used, so per-state colours from a
                // selector are flattened into one colour.
                DrawableCompat.SetTint(_imageIconForeground.Drawable, iconTintList.DefaultColor);
            }
        }

        public void SetIconImage(ImageData imageData) => _imageIconForeground.LoadImageData(imageData, Context, true);

        /// <summary>
        /// An unknown or missing name falls back to the icon_card_minimum drawable, so the
        /// foreground always ends up with an image.
        /// </summary>
        public void SetIconImage(string imageName)
        {
            if (Resources.TryGetDrawableByName(Context, imageName, out var drawable))
            {
                _imageIconForeground.SetImageDrawable(drawable);
            }
            else
            {
                _imageIconForeground.SetImageResource(Resource.Drawable.icon_card_minimum);
            }
        }

        /// <summary>
        /// Both arguments are colour resource ids resolved through ContextCompat.GetColor, not
        /// colour values; the icon tint is skipped while the foreground has no drawable.
        /// </summary>
        public void SetTintColors(int backgroundTintResource, int iconTintResource)
        {
            var backgroundDrawable = _imageIconBackground.Background as GradientDrawable;

            backgroundDrawable?.SetColor(ContextCompat.GetColor(Context, backgroundTintResource));

            if (_imageIconForeground.Drawable is not null)
            {
                DrawableCompat.SetTint(_imageIconForeground.Drawable, ContextCompat.GetColor(Context, iconTintResource));
            }
        }
    }
}
