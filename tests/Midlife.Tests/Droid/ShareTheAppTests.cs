/*
 * Checks that the More screen's share item sends a mail through the Android email module. The app
 * is started with ViewTestHost, the email module is registered into its container, and the More
 * view model is built and set up there before its share item's command runs. The host records the
 * mail, and its text is checked for the subject and the body.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Hosting;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Presentation.Elements;
using Midlife.Core.StringResources;
using Midlife.Core.ViewModels.More;
using Midlife.Tests.App;
using Midlife.Tests.Droid.Views;
using Xunit;
using EmailModule = Bellalin.Mobile.Components.Email.Droid.Injection.Module.Module;

namespace Midlife.Tests.Droid
{
    [Collection(AppCollection.Name)]
    public class ShareTheAppTests
    {
        [Fact]
        public async Task OnAPhoneWithAMailAppTheMoreScreenSharesTheAppByMail()
        {
            var container = ViewTestHost.Start().Resolve<IAppContainer>();
            // The email module is registered after the app starts and before the view model is
            // built from the same container.
            new EmailModule().RegisterWithContainer(container);
            var screen = container.ConstructInstance<MoreViewModel>();
            screen.SetUp();

            var share = screen.MoreElements.OfType<ElementSelectableListItemViewModel>().Single(e => e.Title == MoreStrings.ShareApp);
            await share.TappedCommand.ExecuteAsync(null);

            var mail = Assert.Single(AndroidHost.Shown, s => s.Kind == "mail");
            // The body ends with the greeting, the intro and the two download lines, each
            // separated from the next by a blank line.
            Assert.Contains("subject: " + MoreStrings.ShareAppSubject + " |", mail.Text);
            Assert.EndsWith("body: " + MoreStrings.ShareAppContentGreeting + "\n\n" + MoreStrings.ShareAppContentIntro + "\n\n"
                + MoreStrings.ShareAppContentIosDownloadFormat + "\n\n" + MoreStrings.ShareAppContentDroidDownloadFormat, mail.Text);
        }
    }
}
