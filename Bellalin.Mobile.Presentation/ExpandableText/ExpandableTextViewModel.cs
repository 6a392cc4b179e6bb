using Bellalin.Mobile.Application.Support.Async.Command;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.ExpandableText
{
    /// <summary>
    /// An expandable text view model.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ExpandableTextViewModel
    {
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the detail.
        /// </summary>
        public string Detail { get; set; }

        /// <summary>
        /// Gets or sets the links with commands.
        /// </summary>
        public IList<KeyValuePair<string, IAsyncCommand>> LinksWithCommands { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the control is expanded or not.
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// Gets or sets the title clicked event.
        /// </summary>
        public Action TitleClicked { get; set; }
    }
}
