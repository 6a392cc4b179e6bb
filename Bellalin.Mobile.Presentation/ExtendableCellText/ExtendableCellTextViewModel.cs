using System;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.ExtendableCellText
{
    /// <summary>
    /// Extendable Cell Text view model.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ExtendableCellTextViewModel
    {
        /// <summary>
        /// Gets or sets the overview text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the "more" command.
        /// </summary>
        public Action MoreTapped { get; set; }

        /// <summary>
        /// Gets or sets the number of lines of text to display before it is truncated.
        /// </summary>
        /// <remarks>The default is 2.</remarks>
        public int LinesBeforeTruncation { get; set; } = 2;

        /// <summary>
        /// Gets or sets a value indicating whether the control should show the whole text or not.
        /// </summary>
        public bool IsExpanded { get; set; }
    }
}
