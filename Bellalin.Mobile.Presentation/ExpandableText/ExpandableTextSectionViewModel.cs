using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.Presentation.ExpandableText
{
    /// <summary>
    /// An expandable text section view model.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public sealed class ExpandableTextSectionViewModel
    {
        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the section items.
        /// </summary>
        public IList<ExpandableTextViewModel> ExpandableTextItems { get; set; }
    }
}
