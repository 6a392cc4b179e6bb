// Stand-in for FFImageLoading's Android side (FFImageLoading.Platform, not served here): Into, which loads what
// ImageService.Instance.LoadUrl(url) names into an ImageView. It fetches the url's bytes off the UI thread,
// decodes them with BitmapFactory and sets the bitmap on the view on the UI thread. No cache, placeholders
// or transformations; a failed fetch or decode is logged and leaves the view as it was.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Hosting;
using Android.Util;
using Android.Widget;
using FFImageLoading.Work;

namespace FFImageLoading
{
    public static class TaskParameterExtensions
    {
        static readonly HttpClient Http = new HttpClient();

        public static void Into(this TaskParameter parameters, ImageView imageView)
        {
            Task.Run(async () =>
            {
                try
                {
                    var data = await Http.GetByteArrayAsync(parameters.Path);
                    var bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length)
                                 ?? throw new FormatException($"not a decodable image ({data.Length} bytes)");
                    AndroidHost.RunOnMain(() => imageView.SetImageBitmap(bitmap));
                }
                catch (Exception e)
                {
                    Log.Error("FFImageLoading", $"Image loading failed: {parameters.Path}: {e.Message}");
                }
            });
        }
    }
}
