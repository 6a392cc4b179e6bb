/*
 * Shows the terms of use as HTML in a WebView. OnCreate sets up the toolbar and the WebView, then
 * starts the view model's SetUp without awaiting it. When the view model raises HtmlContent, the
 * value is copied into the HtmlContent property, whose setter reloads the WebView.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Webkit;
using AndroidX.AppCompat.App;
using Bellalin.Mobile.Views.Droid.Mvx;
using Bellalin.Mobile.Views.Droid.Mvx.Html;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels.More;
using System.ComponentModel;
using System.Text;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace Midlife.Droid.Views.More
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Primary")]
    public class TermsOfUseView : BaseView<TermsOfUseViewModel>
    {
        /// <summary>
        /// Base URL for LoadDataWithBaseURL, so relative links and resources in the HTML resolve
        /// against the app's assets folder.
        /// </summary>
        private const string AndroidAssetsBaseUrl = "file:///android_asset/";
        private string _htmlContent;
        private WebView _webView;

        public string HtmlContent
        {
            get => _htmlContent;
            set
            {
                _htmlContent = value;
                UpdateWebViewWithContent();
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_terms_webview);

            var toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.Title = ViewTitleStrings.TermsTitle;
            }

            _webView = FindViewById<WebView>(Resource.Id.webviewTerms);
            // The lambda given to the client runs the view model's HandleUrl and blocks on its
            // task to return the result synchronously.
            _webView.SetWebViewClient(new EmbeddedWebViewClient(url => ViewModel.HandleUrl(url).GetAwaiter().GetResult(),this));

            ViewModel.PropertyChanged += ViewModelOnPropertyChanged;
            ViewModel.SetUp().ConfigureAwait(false);
        }

        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.HtmlContent))
            {
                HtmlContent = ViewModel.HtmlContent;
            }
        }

        private void UpdateWebViewWithContent()
        {
            // The HTML is read from the view model and loaded as text/html in UTF-8, with no
            // history URL.
            _webView.LoadDataWithBaseURL(AndroidAssetsBaseUrl, ViewModel.HtmlContent, "text/html",
                Encoding.UTF8.WebName, null);
        }
    }
}
