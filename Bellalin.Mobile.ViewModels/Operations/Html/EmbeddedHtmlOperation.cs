/*
 * Loads HTML text for display and decides what happens when a link inside it is tapped. Initialize
 * stores the model and fetches the content from its source. HandleUrl then routes each URL by its
 * scheme: tel: links go back unhandled, mailto: links go to the email composer, and everything
 * else goes to the model's open-URL command.
 */
using System;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Extensions;
using Bellalin.Mobile.ViewModels.Attributes;
using Bellalin.Mobile.Services.Content;
using Bellalin.Mobile.Components.Email;

namespace Bellalin.Mobile.ViewModels.Operations.Html
{
    [ExcludeFromIntegrationCoverage]
    public class EmbeddedHtmlOperation : BaseViewModelOperation, IEmbeddedHtmlOperation
    {
        private const string MailToPrefix = "mailto:";
        private const string TelPrefix = "tel:";

        private EmbeddedHtmlOperationModel _model;
        private readonly IContentRetrievalService _htmlContentRetrievalService;
        private readonly IEmailComposer _emailComposer;

        public string HtmlContent { get; private set; }

        public EmbeddedHtmlOperation(
            IContentRetrievalService htmlContentRetrievalService,
            IEmailComposer emailComposer)
        {
            _htmlContentRetrievalService = htmlContentRetrievalService;
            _emailComposer = emailComposer;
        }

        public Task Initialize(EmbeddedHtmlOperationModel model)
        {
            _model = model;

            // A null model or an empty source leaves HtmlContent as it was and raises no
            // notification.
            if (_model?.HtmlSource.IsNotNullOrEmpty() == true)
            {
                HtmlContent = _htmlContentRetrievalService.GetContent(model.HtmlSource);
                RaisePropertyChangedForContainingViewModel(nameof(HtmlContent));
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns false only for null, empty or tel: URLs; every other URL counts as handled, even
        /// when the matching command is null and nothing runs.
        /// </summary>
        public async Task<bool> HandleUrl(string url)
        {
            bool urlWasHandled = false;

            if (url.IsNotNullOrEmpty())
            {
                // The URL is lowercased before the check, so a link such as "TEL:" followed by
                // digits also returns false.
                if (!url.ToLower().StartsWith(TelPrefix, StringComparison.CurrentCulture))
                {
                    if (!url.ToLower().StartsWith(MailToPrefix, StringComparison.CurrentCulture))
                    {
                        await (_model?.OpenUrlCommand != null
                            ? _model.OpenUrlCommand.ExecuteAsync(url)
                            : Task.CompletedTask);
                    }
                    else if (_emailComposer.CanSendEmail)
                    {
                        ComposeEmail(url);
                    }
                    else
                    {
                        // When CanSendEmail is false, a mailto: link runs CannotSendEmailCommand
                        // instead of composing.
                        await (_model?.CannotSendEmailCommand != null
                            ? _model.CannotSendEmailCommand.ExecuteAsync()
                            : Task.CompletedTask);
                    }

                    urlWasHandled = true;
                }
            }

            return urlWasHandled;
        }

        private void ComposeEmail(string url)
        {
            // Replace is case-sensitive, so a "MAILTO:" link keeps its prefix in the address. Any
            // "?subject=" part is dropped from the address.
            string emailAddress = url.Replace(MailToPrefix, string.Empty).Split('?')[0];
            // The email has this one recipient and no subject or body set here.
            Email email = new Email.Builder(new[] { emailAddress }).Build();

            _emailComposer.ComposeEmail(email);
        }
    }
}
