using System.Threading.Tasks;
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
            host.Resolve<IAppContainer>().ReplaceRegisteredInstance<IResourceLoader>(new DroidResourceLoader());
            var screen = new TermsOfUseViewModel(host.Resolve<IAnalyticsTracker>(), host.Resolve<IEmbeddedHtmlOperation>(),
                host.Resolve<IHtmlContentCommandCreator>());

            await screen.SetUp();

            Assert.Contains("<h1>Terms of use</h1>", screen.HtmlContent);
        }
    }
}
