/*
 * Builds the commands behind the More page's terms, rating and sharing entries. Each command
 * reports its analytics action before it acts, and each ignores its string argument. The share
 * command assembles an HTML email body through CreateBodyText, whose Paragraph and Link helpers
 * wrap text in tags. It then hands the body to the email composer together with a subject and a
 * chooser title.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Components.Email;
using Bellalin.Mobile.Components.Environment;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Models.Apps;
using Bellalin.Mobile.Services.AppStore;
using Bellalin.Mobile.ViewModels.Navigation;
using Midlife.Core.StringResources;
using Midlife.Core.StringResources.Analytics;
using Midlife.Core.ViewModels.More;

namespace Midlife.Core.ViewModels.DisplayData.Commands
{
    public class MoreCommandCreator : IMoreCommandCreator
    {
        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IAppStoreService _appStoreService;
        private readonly IEmailComposer _emailComposer;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISimpleNavigator _simpleNavigator;

        public MoreCommandCreator(IAnalyticsTracker analyticsTracker, IAppStoreService appStoreService,
            IEmailComposer emailComposer, IDeviceInfo deviceInfo, ISimpleNavigator simpleNavigator)
        {
            _analyticsTracker = analyticsTracker;
            _appStoreService = appStoreService;
            _emailComposer = emailComposer;
            _deviceInfo = deviceInfo;
            _simpleNavigator = simpleNavigator;
        }

        /// <summary>
        /// The delegate returns an already completed task, so a caller awaiting the command resumes
        /// as soon as navigation has been requested.
        /// </summary>
        public IAsyncCommand<string> CreateTermsAndConditionsCommand() => new NonMvvmCrossAsyncCommand<string>(context =>
        {
            _analyticsTracker.ReportUserAction(MoreTags.TermsAndConditionsActionTag);
            _simpleNavigator.NavigateTo<TermsOfUseViewModel>();
            return Task.CompletedTask;
        });

        public IAsyncCommand<string> CreateRateTheAppCommand() => new NonMvvmCrossAsyncCommand<string>(context =>
        {
            _analyticsTracker.ReportUserAction(MoreTags.RateAppActionTag);
            // Passes the app to the store service, which runs the store journey; the command
            // itself does no more than request it.
            _appStoreService.StartAppStoreJourney(MobileApp.MidLife);
            return Task.CompletedTask;
        });

        public IAsyncCommand<string> CreateShareTheAppCommand() => new NonMvvmCrossAsyncCommand<string>(context =>
        {
            _analyticsTracker.ReportUserAction(MoreTags.ShareAppActionTag);
            var bodyText = CreateBodyText();
            // SetIsHtml(true) is needed because the body is built from p and a tags rather than
            // plain text.
            var email = new Email.Builder()
                .SetSubject(MoreStrings.ShareAppSubject)
                .SetBody(bodyText)
                .SetIsHtml(true)
                .SetDialogTitle(MoreStrings.ShareAppChooseAppText)
                .Build();
            _emailComposer.ComposeEmail(email);
            return Task.CompletedTask;
        });

        /// <summary>
        /// Starts with the greeting and intro paragraphs, then adds download text chosen by the
        /// sender's platform. On iOS one format string takes both store links as anchors.
        /// Elsewhere, two separate paragraphs each embed a raw link.
        /// </summary>
        private string CreateBodyText()
        {
            // Looks up the iOS store address by a platform and app pair, relying on tuple value
            // equality to match the key.
            var iosLink = AppStoreConstants.AppStoreUris[new Tuple<Platform, MobileApp>(Platform.iOS,
                MobileApp.MidLife)];
            var androidLink = "https://play.google.com/store/apps/details?id=uk.co.bellalin.midlife";

            var body = Paragraph(MoreStrings.ShareAppContentGreeting) + Paragraph(MoreStrings.ShareAppContentIntro);

            if (_deviceInfo.Platform == Platform.iOS)
            {
                // For example, a format with {0} and {1} gets two anchors that share the same link
                // text, with the iOS link first and the Android link second.
                var downloadParagraph = string.Format(MoreStrings.ShareAppContentDownloadFormat,
                    Link(iosLink, MoreStrings.ShareAppContentDownloadLinkText),
                    Link(androidLink, MoreStrings.ShareAppContentDownloadLinkText));
                body += Paragraph(downloadParagraph);
            }
            else
            {
                // Non-iOS devices, including Android, get the addresses as plain text inside each
                // sentence rather than as anchors.
                var iosParagraph = string.Format(MoreStrings.ShareAppContentIosDownloadFormat, iosLink);
                var androidParagraph = string.Format(MoreStrings.ShareAppContentDroidDownloadFormat, androidLink);

                body += Paragraph(iosParagraph) + Paragraph(androidParagraph);
            }

            return body;
        }

        /// <summary>
        /// Text is concatenated as it is, without HTML escaping, so any markup in a resource string
        /// passes straight into the body.
        /// </summary>
        private static string Paragraph(string text) => "<p>" + text + "</p>";

        /// <summary>
        /// Builds an anchor with the url quoted in href; for example, Link(u, "Get") returns &lt;a
        /// href="u"&gt;Get&lt;/a&gt;.
        /// </summary>
        private static string Link(string url, string linkText) => "<a href=\"" + url + "\">" + linkText + "</a>";
    }
}
