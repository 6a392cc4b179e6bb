/*
 * Holds a header's title, subtitle, kind and optional link as a tuple of label and command; the
 * kind defaults to Section and the link to null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.ViewModels.DisplayData
{
    [ExcludeFromCodeCoverage]
    public sealed class HeaderDisplayData : BaseDisplayData
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public HeaderType HeaderType { get; set; } = HeaderType.Section;
        public Tuple<string, IAsyncCommand> Link { get; set; } = null;
    }
}
