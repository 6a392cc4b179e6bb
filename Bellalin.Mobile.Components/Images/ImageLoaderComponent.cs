/*
 * Wraps the FFImageLoading image service so the app can set it up with the default configuration
 * and clear its cached images.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using FFImageLoading;
using FFImageLoading.Config;

namespace Bellalin.Mobile.Components.Images
{
    [ExcludeFromCodeCoverage]
    public class ImageLoaderComponent : IImageLoaderComponent
    {
        public void Initialize()
        {
            //Initialize our configuration setup
            ImageService.Instance.Initialize(Configuration.Default);
        }

        public async Task ClearCache()
        {
            // The memory cache is cleared at once, and only the disk cache clearing is awaited.
            ImageService.Instance.InvalidateMemoryCache();
            await ImageService.Instance.InvalidateDiskCacheAsync();
        }
    }
}
