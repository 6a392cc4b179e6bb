/*
 * Checks the Terms of use screen against the HTML the app ships in its Android assets. Each test
 * starts the view model host, then Android, and swaps the host's resource loader for the Android
 * one so the screen reads those assets. The second test also registers the email module, sets the
 * screen up, and hands a mail link to the embedded HTML operation.
 */
using System.Threading.Tasks;
using Android.Hosting;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Resource.Droid.Loader;
using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.ViewModels.Operations.Html;
using Midlife.Core.ViewModels.DisplayData.Commands;
using Midlife.Core.ViewModels.More;
using Midlife.Tests.App;
using Midlife.Tests.ViewModels;
using Xunit;
using EmailModule = Bellalin.Mobile.Components.Email.Droid.Injection.Module.Module;

namespace Midlife.Tests.Droid
{
    [Collection(AppCollection.Name)]
    public class TermsOfUseTests
    {
        [Fact]
        public async Task TheTermsPageShowsTheTermsOfUseThatTheAppShipsInItsAssets()
        {
            var host = ViewModelTestHost.Start();
            DroidTestHost.StartAndroid();
            // The loader is replaced after Android starts and before the screen is built, so SetUp
            // reads from the assets.
            host.Resolve<IAppContainer>().ReplaceRegisteredInstance<IResourceLoader>(new DroidResourceLoader());
            var screen = new TermsOfUseViewModel(host.Resolve<IAnalyticsTracker>(), host.Resolve<IEmbeddedHtmlOperation>(),
                host.Resolve<IHtmlContentCommandCreator>());

            await screen.SetUp();

            Assert.Contains("<h1>Terms of use</h1>", screen.HtmlContent);
        }

        [Fact]
        public async Task AMailLinkWithASubjectOpensTheMailAppToTheAddressAlone()
        {
            var host = ViewModelTestHost.Start();
            DroidTestHost.StartAndroid();
            var container = host.Resolve<IAppContainer>();
            container.ReplaceRegisteredInstance<IResourceLoader>(new DroidResourceLoader());
            new EmailModule().RegisterWithContainer(container);
            var links = host.Resolve<IEmbeddedHtmlOperation>();
            await new TermsOfUseViewModel(host.Resolve<IAnalyticsTracker>(), links, host.Resolve<IHtmlContentCommandCreator>()).SetUp();

            // HandleUrl returns true when it takes the link.
            Assert.True(await links.HandleUrl("mailto:help@example.org?subject=Terms"));

            var mail = Assert.Single(AndroidHost.Shown, s => s.Kind == "mail");
            // The recorded mail starts with the address and a separator, so the subject in the
            // link's query is not part of the address.
            Assert.StartsWith("to: help@example.org |", mail.Text);
        }
    }
}
