/*
 * Holds a read-only title and a divider flag that defaults to true, with tap handling from the
 * base. Unlike the other row types, this class is not sealed.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bellalin.Mobile.ViewModels.DisplayData.Documents
{
    [ExcludeFromCodeCoverage]
    public class PreviousYearDocumentItemDisplayData : BaseTappableDisplayData
    {
        public string Title { get; }

        public bool ShowDivider { get; }

        public PreviousYearDocumentItemDisplayData(string title, bool showDivider = true)
        {
            this.Title = title;
            this.ShowDivider = showDivider;
        }
    }
}
