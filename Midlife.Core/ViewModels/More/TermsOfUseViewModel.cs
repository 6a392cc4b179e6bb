/*
 * Shows the terms of use page from an embedded HTML file through an HTML operation. SetUp reports
 * the page to analytics, ties the operation to this view model, and initializes it with the file
 * name and with commands for opening links and for when email can't be sent. HtmlContent and
 * HandleUrl pass straight through to the operation, so they reflect whatever state SetUp gave it.
 */
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.ViewModels.Mvx;
using Bellalin.Mobile.ViewModels.Operations.Html;
using Midlife.Core.ViewModels.DisplayData.Commands;
using Midlife.Core.StringResources;
using Analytics = Midlife.Core.StringResources.Analytics;

namespace Midlife.Core.ViewModels.More
{
    public class TermsOfUseViewModel : BaseViewModel
    {
        private const string TermsOfUseFilename = "TermsOfUse.html";

        private readonly IAnalyticsTracker _analyticsTracker;
        private readonly IEmbeddedHtmlOperation _embeddedHtmlOperation;
        private readonly IHtmlContentCommandCreator _htmlContentCommandCreator;

        public string HtmlContent => _embeddedHtmlOperation.HtmlContent;

        public TermsOfUseViewModel(IAnalyticsTracker analyticsTracker, IEmbeddedHtmlOperation embeddedHtmlOperation,
            IHtmlContentCommandCreator htmlContentCommandCreator)
        {
            _analyticsTracker = analyticsTracker;
            _embeddedHtmlOperation = embeddedHtmlOperation;
            _htmlContentCommandCreator = htmlContentCommandCreator;
        }

        public async Task SetUp()
        {
            _analyticsTracker.ReportAppState(Analytics.MoreTags.TermsPageTag);

            // The operation is given this view model before Initialize is awaited, so its owner is
            // already in place during initialization.
            _embeddedHtmlOperation.ContainingViewModel = this;

            await _embeddedHtmlOperation.Initialize(new EmbeddedHtmlOperationModel
            {
                HtmlSource = TermsOfUseFilename,
                OpenUrlCommand = _htmlContentCommandCreator.CreateOpenUrlCommand(),
                CannotSendEmailCommand = _htmlContentCommandCreator.CreateEmailUnavailableCommand()
            });
        }

        public Task<bool> HandleUrl(string url) => _embeddedHtmlOperation.HandleUrl(url);
    }
}
