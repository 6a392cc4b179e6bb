using Android.Widget;
using FFImageLoading;

namespace Bellalin.Mobile.Components.Droid.Images
{
    /// <summary>
    /// Loads remote images through the FFImageLoading singleton, which the shared image loader
    /// component configures.
    /// </summary>
    public class DroidImageLoaderComponent : IDroidImageLoaderComponent
    {
        public void LoadFromUrl(string url, ImageView imageView)
        {
            ImageService.Instance.LoadUrl(url).Into(imageView);
        }
    }
}
