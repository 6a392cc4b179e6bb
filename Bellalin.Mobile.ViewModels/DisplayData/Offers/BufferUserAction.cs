/*
 * Plain data for one action a user can take on a buffer item. It pairs a title, type and tag with
 * a URI, a quote reference, a source code and the async command to run.
 */
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Diagnostics.CodeAnalysis;


namespace Bellalin.Mobile.ViewModels.DisplayData.Offers
{

    [ExcludeFromCodeCoverage]
    public sealed class BufferUserAction
    {

        public string Title { get; set; }
        public string Uri { get; set; }
        public string ActionTag { get; set; }
        public string QuoteReference { get; set; }
        public BufferUserActionType ActionType { get; set; }
        public IAsyncCommand UserActionCommand { get; set; }
        public string SourceCode { get; set; }
    }
}
