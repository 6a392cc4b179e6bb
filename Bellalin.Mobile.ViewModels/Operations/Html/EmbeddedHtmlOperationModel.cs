/*
 * Configures EmbeddedHtmlOperation with the HTML source to load and two optional commands, one for
 * opening URLs and one for mailto: links that cannot be sent.
 */
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.Operations.Html
{
    public class EmbeddedHtmlOperationModel
    {
        public string HtmlSource { get; set; }
        public IAsyncCommand<string> OpenUrlCommand { get; set; }
        public IAsyncCommand CannotSendEmailCommand { get; set; }
    }
}
