using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.ViewModels.Operations.Html;
using Midlife.Core.ViewModels.DisplayData.Commands;
using Midlife.Core.ViewModels.More;
using Midlife.Tests.App;
using Xunit;

namespace Midlife.Tests.ViewModels
{
    [Collection(AppCollection.Name)]
    public class PopupPresenterTests
    {
        private static async Task<TermsOfUseViewModel> OpenTermsOfUse(ViewModelTestHost host)
        {
            var screen = new TermsOfUseViewModel(host.Resolve<IAnalyticsTracker>(), host.Resolve<IEmbeddedHtmlOperation>(),
                host.Resolve<IHtmlContentCommandCreator>());
            await screen.SetUp();
            return screen;
        }

        [Fact]
        public async Task MailLinkOnADeviceWithoutEmailShowsTheCannotSendEmailAlert()
        {
            var host = ViewModelTestHost.Start();
            var screen = await OpenTermsOfUse(host);

            var handled = await screen.HandleUrl("mailto:help@example.com");

            Assert.True(handled);
            var alert = Assert.Single(host.PopupPresenter.Alerts);
            Assert.False(string.IsNullOrEmpty(alert.Message));
            Assert.False(string.IsNullOrEmpty(alert.NeutralAction.Item1));
        }

        [Fact]
        public async Task PhoneLinkIsLeftToTheWebViewWithoutAnAlert()
        {
            var host = ViewModelTestHost.Start();
            var screen = await OpenTermsOfUse(host);

            var handled = await screen.HandleUrl("TEL:01234567890");

            Assert.False(handled);
            Assert.Empty(host.PopupPresenter.Alerts);
        }

        [Fact]
        public async Task ProgressDismissalCompletesOnceThePresenterHasDismissedIt()
        {
            var host = ViewModelTestHost.Start();

            await new SimplePopupAsyncHelper().DismissProgressAsync(host.PopupPresenter).WaitAsync(TimeSpan.FromSeconds(5));

            Assert.Equal(1, host.PopupPresenter.ProgressDismissals);
        }
    }
}
