// Stand-in for FFImageLoading's ImageService (the FFImageLoading package is not served here): the members
// the image loader component calls. It keeps no image cache, so clearing one has nothing to do.
using System.Threading.Tasks;
using FFImageLoading.Config;

namespace FFImageLoading
{
    public class ImageService
    {
        public static ImageService Instance { get; } = new ImageService();

        public Configuration Config { get; private set; }

        public void Initialize(Configuration configuration)
        {
            Config = configuration;
        }

        public void InvalidateMemoryCache()
        {
        }

        public Task InvalidateDiskCacheAsync() => Task.CompletedTask;
    }
}

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public static Configuration Default => new Configuration();
    }
}
