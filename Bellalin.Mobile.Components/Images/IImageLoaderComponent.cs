/*
 * Sets up the image loader and clears its cache asynchronously.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Components.Images
{
    public interface IImageLoaderComponent
    {
        void Initialize();

        Task ClearCache();
    }
}
