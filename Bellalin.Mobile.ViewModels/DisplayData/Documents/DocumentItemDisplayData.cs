/*
 * Holds an immutable title and divider flag for one document row. The divider shows unless the
 * caller passes false, and tap handling comes from the base.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Documents
{
    [ExcludeFromCodeCoverage]
    public sealed class DocumentItemDisplayData : BaseTappableDisplayData
    {
        public string Title { get; }

        public bool ShowDivider { get; }

        public DocumentItemDisplayData(string title, bool showDivider = true)
        {
            this.Title = title;
            this.ShowDivider = showDivider;
        }
    }
}
