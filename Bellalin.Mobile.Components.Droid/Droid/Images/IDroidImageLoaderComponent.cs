using Android.Widget;

namespace Bellalin.Mobile.Components.Droid.Images
{
    /// <summary>
    /// Loads a remote image into an image view.
    /// </summary>
    public interface IDroidImageLoaderComponent
    {
        void LoadFromUrl(string url, ImageView imageView);
    }
}
