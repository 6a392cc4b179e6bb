using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Bellalin.Mobile.Application.Support.Async.Command;

namespace Bellalin.Mobile.Presentation.Tooltip
{
    /// <summary>
    /// A view model for a tooltip.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class Tooltip
    {
        /// <summary>
        /// Gets or sets the tooltip text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the text items on the tooltip, some of which may be links.
        /// </summary>
        public IList<KeyValuePair<string, IAsyncCommand>> LinksWithActions { get; set; }
    }
}
