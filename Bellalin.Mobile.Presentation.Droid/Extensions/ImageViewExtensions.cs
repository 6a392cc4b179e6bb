/*
 * Loads images into ImageViews from a URL, from a named drawable resource or from text rendered as
 * a drawable. URL loading goes through an image loader resolved from the app's dependency
 * container. Drawable names are looked up through ResourcesExtensions, and text drawables take
 * their typeface from FontExtensions.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Components.Droid.Images;
using Bellalin.Mobile.Presentation.Droid.Drawables;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.Presentation.Models;

using AView = Android.Views.View;

namespace Bellalin.Mobile.Presentation.Droid.Extensions
{
    public static class ImageViewExtensions
    {
        public static void LoadImage(this ImageView imageView, string url)
        {
            Application.Support.Injection.Container.AppContainerProxy.Instance.TryGetInstance<IDroidImageLoaderComponent>(out var imageLoader);

            // If the container yields no loader, the null-conditional call skips loading without
            // error.
            imageLoader?.LoadFromUrl(url, imageView);
        }

        public static void LoadImageData(this ImageView imageView, ImageData imageData, Context context, bool hideOnFailure = true)
        {
            // Only a Url source is fetched remotely; any other source, or a null imageData, is
            // treated as a drawable name in the app package.
            if (imageData?.ImageSource == ImageSource.Url)
            {
                imageView.LoadImage(imageData.ImageLocation);
            }
            else
            {
                if (context.Resources.TryGetDrawableByName(context, imageData?.ImageLocation, out var drawable))
                {
                    imageView.SetImageDrawable(drawable);
                }
                else if (hideOnFailure)
                {
                    imageView.Visibility = ViewStates.Gone;
                }
            }
        }

        public static void SetTextImageDrawable(this ImageView imageView, Context context, string text, int textSizeRes, FontStyle fontStyle, int textColorRes)
        {
            // Size and colour arrive as resource ids and are resolved here, the size to whole
            // pixels for the current display.
            int textSizePixels = context.Resources.GetDimensionPixelSize(textSizeRes);
            Android.Graphics.Color textColor = context.Resources.GetCompatColor(textColorRes);

            var drawable = new TextDrawable(text, textSizePixels, fontStyle.GetTypeface(), textColor);

            imageView.SetImageDrawable(drawable);
        }
    }
}
