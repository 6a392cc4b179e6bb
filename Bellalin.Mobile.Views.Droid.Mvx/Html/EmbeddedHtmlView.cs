/*
 * Shows HTML supplied by the app in an activity. Subclasses provide the title, the markup and a
 * URL handler. OnCreate sets up the toolbar and loads the markup. EmbeddedWebViewClient passes
 * each link to that handler first, then opens unhandled tel: links through the system.
 */
using Bellalin.Mobile.ViewModels.Mvx;

using Android.Content;
using Android.Webkit;
using System;
using System.Text;

namespace Bellalin.Mobile.Views.Droid.Mvx.Html
{
    public abstract class EmbeddedHtmlView<TViewModel> : BaseHeadlessView<TViewModel, EmbeddedHtmlViewControls> where TViewModel : BaseViewModel
    {
        protected abstract string ViewModelTitle { get; }
        protected abstract string HtmlContent { get; }

        /// <summary>
        /// Returns true when the subclass has dealt with the URL, which stops the WebView from
        /// loading it.
        /// </summary>
        protected abstract Func<string, bool> HandleUrlFunc { get; }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);

            // Attach web view toolbar
            SetSupportActionBar(Controls.Toolbar);
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.Title = ViewModelTitle;
            }
            
            Controls.WebView.SetWebViewClient(new EmbeddedWebViewClient(HandleUrlFunc, this));
            // The asset base URL lets relative references in the markup resolve against the app's
            // bundled assets; the last argument sets no history URL.
            Controls.WebView.LoadDataWithBaseURL(
                "file:///android_asset/",
                HtmlContent,
                "text/html",
                Encoding.UTF8.WebName,
                null);
        }
    }

    public class EmbeddedWebViewClient : WebViewClient
    {
        private const string TelPrefix = "tel:";
        private readonly Func<string, bool> _handleUrlFunc;
        private readonly Context _context;

        public EmbeddedWebViewClient(Func<string, bool> handleUrlFunc, Context context)
        {
            this._handleUrlFunc = handleUrlFunc;
            this._context = context;
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            bool handled = _handleUrlFunc(url);

            // Handle tel links on the webview as the webview will not handle them by itself
            if (!handled && url.ToLower().StartsWith(TelPrefix))
            {
                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                try
                {
                    _context.StartActivity(intent);
                }
                catch (ActivityNotFoundException)
                {
                    // No app on this device can handle the link
                }
                // Marked handled even when no app could open the link, so the WebView never tries
                // to load a tel: URL itself.
                handled = true;
            }

            return handled;
        }
    }
}
