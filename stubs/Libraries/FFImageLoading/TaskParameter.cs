// Stand-in for FFImageLoading's TaskParameter (the FFImageLoading package is not served here): what
// ImageService.LoadUrl gives, the image's url, which the platform's Into loads into a view.
namespace FFImageLoading.Work
{
    public class TaskParameter
    {
        TaskParameter(string path) { Path = path; }

        public string Path { get; }

        public static TaskParameter FromUrl(string url) => new TaskParameter(url);
    }
}
