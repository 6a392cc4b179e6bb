// Stand-in for FFImageLoading's ImageService (the FFImageLoading package is not served here): the members
// the image loader components call. It keeps no image cache, so clearing one has nothing to do; LoadUrl names
// the image that the platform's Into (stubs/Sdk/FFImageLoading) then loads.
using System.Threading.Tasks;
using FFImageLoading.Config;
using FFImageLoading.Work;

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

        public TaskParameter LoadUrl(string url) => TaskParameter.FromUrl(url);
    }
}

namespace FFImageLoading.Config
{
    public class Configuration
    {
        public static Configuration Default => new Configuration();
    }
}
