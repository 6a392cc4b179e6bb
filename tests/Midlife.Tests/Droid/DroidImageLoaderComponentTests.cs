/*
 * Checks that the image loading extension fetches a URL image from a local test server and sets it
 * on an ImageView. The test thread is bound as the UI thread and the images module is registered,
 * then RunUntil drains the UI queue for up to 10 seconds until the drawable arrives.
 */
using System;
using Android.Graphics.Drawables;
using Android.Hosting;
using Android.Widget;
using Bellalin.Mobile.Presentation.Droid.Extensions;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Tests.Services;
using Xunit;
using ImagesModule = Bellalin.Mobile.Components.Droid.Images.Injection.Module.Module;

namespace Midlife.Tests.Droid
{
    public class DroidImageLoaderComponentTests
    {
        /// <summary>A 2x3 PNG, as the content server serves the content's images.</summary>
        private static readonly byte[] Png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAIAAAADCAIAAAA2iEnWAAAAEElEQVR42mNgKt8LRAwoFABH/QdFK7cY+QAAAABJRU5ErkJggg==");

        [Fact]
        public void AUrlImageIsFetchedAndSetOnTheImageView()
        {
            DroidTestHost.StartAndroid();
            AndroidHost.MainContext.BindToCurrentThread();
            DroidTestHost.CreateContainer(new ImagesModule());
            using var server = new TestServer(Png, "image/png");
            var context = Android.App.Application.Context;
            var imageView = new ImageView(context);

            // The image path is appended to the server's base URL, which is why the single request
            // recorded below is that path.
            imageView.LoadImageData(new ImageData(ImageSource.Url, server.BaseUrl + "content/images/quiz_intro.png"), context);

            // the fetch runs off the UI thread (the test's) and posts the bitmap back to it
            var bitmap = Assert.IsType<BitmapDrawable>(DroidTestHost.RunUntil(() => imageView.Drawable, 10)).Bitmap;
            // Matching the 2x3 size shows that the bitmap was decoded from the served bytes.
            Assert.Equal((2, 3), (bitmap.Width, bitmap.Height));
            // Exactly one GET shows that the image was fetched once.
            Assert.Equal(new[] { "GET /content/images/quiz_intro.png" }, server.Requests);
        }
    }
}
