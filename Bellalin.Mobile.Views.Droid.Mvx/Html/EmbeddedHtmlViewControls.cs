/*
 * Holds the web view and toolbar that EmbeddedHtmlView reads through its Controls property.
 */
using Android.Content;
using Android.Webkit;
using AndroidX.AppCompat.Widget;
using Bellalin.Mobile.ViewModels.Mvx;

namespace Bellalin.Mobile.Views.Droid.Mvx.Html
{
    public class EmbeddedHtmlViewControls
    {
        public WebView WebView { get; set; }
        public Toolbar Toolbar { get; set; }
    }
}
