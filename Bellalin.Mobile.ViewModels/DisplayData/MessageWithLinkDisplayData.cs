/*
 * Immutable pair of a message and a call to action, the latter being a tuple of label text and the
 * async command it runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class MessageWithLinkDisplayData : BaseDisplayData
    {
        public string Message { get; }
        public Tuple<string, IAsyncCommand> CallToAction { get; }

        public MessageWithLinkDisplayData(string message, Tuple<string, IAsyncCommand> callToAction)
        {
            Message = message;
            CallToAction = callToAction;
        }
    }
}
