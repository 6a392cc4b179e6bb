/*
 * Drives the embedded HTML operation and the popup async helper against the host's recording
 * presenter. OpenHtmlOperation resolves the operation and initialises it with the app's own link
 * commands. Each test then feeds it a URL and checks what the presenter recorded. The host's email
 * composer reports that email cannot be sent, so a mail link is expected to raise exactly one
 * alert, while a phone link is expected to come back unhandled with no alert.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Presentation.Popup;
using Bellalin.Mobile.ViewModels.Operations.Html;
using Midlife.Core.ViewModels.DisplayData.Commands;
using Midlife.Tests.App;
using Xunit;

namespace Midlife.Tests.ViewModels
{
    [Collection(AppCollection.Name)]
    public class PopupPresenterTests
    {
        /// <summary>
        /// The HTML operation of the terms of use screen, set up with the app's link commands as
        /// the screen sets it up (without a page to load).
        /// </summary>
        private static async Task<IEmbeddedHtmlOperation> OpenHtmlOperation(ViewModelTestHost host)
        {
            var commands = host.Resolve<IHtmlContentCommandCreator>();
            var operation = host.Resolve<IEmbeddedHtmlOperation>();
            await operation.Initialize(new EmbeddedHtmlOperationModel
            {
                OpenUrlCommand = commands.CreateOpenUrlCommand(),
                CannotSendEmailCommand = commands.CreateEmailUnavailableCommand()
            });
            return operation;
        }

        [Fact]
        public async Task MailLinkOnADeviceWithoutEmailShowsTheCannotSendEmailAlert()
        {
            var host = ViewModelTestHost.Start();
            var operation = await OpenHtmlOperation(host);

            // The email-unavailable command passed in at initialisation is the path this link is
            // expected to reach.
            var handled = await operation.HandleUrl("mailto:help@example.com");

            Assert.True(handled);
            var alert = Assert.Single(host.PopupPresenter.Alerts);
            Assert.False(string.IsNullOrEmpty(alert.Message));
            // Only that message and button text are present is checked, not their wording, so text
            // changes do not break the test.
            Assert.False(string.IsNullOrEmpty(alert.NeutralAction.Item1));
        }

        [Fact]
        public async Task PhoneLinkIsLeftToTheWebViewWithoutAnAlert()
        {
            var host = ViewModelTestHost.Start();
            var operation = await OpenHtmlOperation(host);

            // The scheme is written in upper case, and the operation is still expected to leave it
            // alone.
            var handled = await operation.HandleUrl("TEL:01234567890");

            Assert.False(handled);
            Assert.Empty(host.PopupPresenter.Alerts);
        }

        [Fact]
        public async Task ProgressDismissalCompletesOnceThePresenterHasDismissedIt()
        {
            var host = ViewModelTestHost.Start();

            // The recorder's DismissProgress counts and returns at once, so the task should
            // already be complete. The five-second WaitAsync turns a task that never completes
            // into a TimeoutException instead of a hung test.
            await new SimplePopupAsyncHelper().DismissProgressAsync(host.PopupPresenter).WaitAsync(TimeSpan.FromSeconds(5));

            Assert.Equal(1, host.PopupPresenter.ProgressDismissals);
        }
    }
}
