/*
 * Row data with a title, a detail text and a list of string labels, each paired with an async
 * command.
 */
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Async.Command;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.Mvx
{
    [ExcludeFromCodeCoverage]
    public sealed class TitleDetailViewModel
    {
        public string Title { get; set; }
        public string Detail { get; set; }
        public IList<KeyValuePair<string, IAsyncCommand>> LinksWithActions { get; set; }
    }
}
